/*
 * Copies mail, FTP, web/VNC, serial and USB barcode, and auxiliary panel settings from the target
 * machine's reference entries into a ProjectData object. Each method fetches the entries for one
 * settings category with ReferenceFileFunc.Get_ProjectSetting_KeyList and returns without changes
 * when that list is empty. Otherwise it writes most properties back with the result of a
 * PropertySetFunc helper, given the entry key, the list and the property's current value. The
 * Init_ methods use the Init_ helpers and the Trans_ methods use the TransFunc_ helpers over the
 * same keys; enum properties pass through those helpers as integers and are cast back. The menu
 * key location list is handled by hand: Init_AuxiliarySetting appends one default key, while
 * Trans_AuxiliarySetting prunes the existing list to the allowed keys and trims it to a count.
 */
using System;
using System.Collections.Generic;
using sydetro;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {

        /// <summary>
        /// Updates the mail, FTP and HTTP/VNC settings from the OtherSetting category. Each of the
        /// three groups has its own null guard, so a null Mail object skips only the mail fields
        /// while FTP and HTTP are still processed.
        /// </summary>
        public static void Trans_OtherSetting(ProjectData Pdata)
        {
            // The list is keyed by setting name and chosen by both the target machine and the
            // category; an empty list ends the method before any property is touched.
            SortedList<string, ReferenceStruct> Plist = ReferenceFileFunc.Get_ProjectSetting_KeyList(Pdata.TargetMachine, RefProjectList.OtherSetting);
            if (Plist.Count == 0) return;

            // Everything in this block dereferences Mail, so it runs only when the mail settings
            // object exists.
            if (Pdata.CommonSetting.Mail != null)
            {
                Pdata.CommonSetting.Mail.UseEmail = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_OTHERS_MAIL_USEEMAIL, Plist, Pdata.CommonSetting.Mail.UseEmail);
                // The enum travels through the helper as its integer value from ToInteger and is
                // cast back, so the helper never sees the MailServerTypes type itself.
                Pdata.CommonSetting.Mail.MailServerType = (MailServerTypes)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.PROJECT_OTHERS_MAIL_MAILSERVERTYPE, Plist, Pdata.CommonSetting.Mail.MailServerType.ToInteger());
                // The number helper's result is cast to int before it is stored as the port.
                Pdata.CommonSetting.Mail.MailPort = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.PROJECT_OTHERS_MAIL_MAILPORT, Plist, Pdata.CommonSetting.Mail.MailPort);
                Pdata.CommonSetting.Mail.UseSSL = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_OTHERS_MAIL_USESSL, Plist, Pdata.CommonSetting.Mail.UseSSL);
                Pdata.CommonSetting.Mail.UseSMTPAuth = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_OTHERS_MAIL_USESMTPAUTH, Plist, Pdata.CommonSetting.Mail.UseSMTPAuth);
                Pdata.CommonSetting.Mail.UseAuth = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_OTHERS_MAIL_USEAUTH, Plist, Pdata.CommonSetting.Mail.UseAuth);
            }

            // Guards the FTP group the same way as mail; a null FTP object leaves only these four
            // fields unset.
            if (Pdata.CommonSetting.FTP != null)
            {
                Pdata.CommonSetting.FTP.UseFTP = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_OTHERS_FTP_USEFTP, Plist, Pdata.CommonSetting.FTP.UseFTP);
                Pdata.CommonSetting.FTP.FtpPort = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.PROJECT_OTHERS_FTP_FTPPORT, Plist, Pdata.CommonSetting.FTP.FtpPort);
                Pdata.CommonSetting.FTP.UsePassive = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_OTHERS_FTP_USEPASSIVE, Plist, Pdata.CommonSetting.FTP.UsePassive);
                Pdata.CommonSetting.FTP.UseFtpAuth = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_OTHERS_FTP_USEFTPAUTH, Plist, Pdata.CommonSetting.FTP.UseFtpAuth);
            }

            // Guards the web-server group; a null Http object also skips the VNC fields, because
            // those are stored on Http.
            if (Pdata.CommonSetting.Http != null)
            {
                Pdata.CommonSetting.Http.UseHTTP = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_OTHERS_WEBSERVER_USEHTTP, Plist, Pdata.CommonSetting.Http.UseHTTP);
                Pdata.CommonSetting.Http.HttpPort = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.PROJECT_OTHERS_WEBSERVER_HTTPPORT, Plist, Pdata.CommonSetting.Http.HttpPort);
                // The VNC keys belong to a VNC section of the reference list, yet their values are
                // written onto the Http object rather than a separate VNC object.
                Pdata.CommonSetting.Http.UseVNC = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_OTHERS_VNC_USEVNC, Plist, Pdata.CommonSetting.Http.UseVNC);
                Pdata.CommonSetting.Http.VNCPort = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.PROJECT_OTHERS_VNC_VNCPORT, Plist, Pdata.CommonSetting.Http.VNCPort);
            }

        }

        /// <summary>
        /// Sets the serial and USB barcode reader options from the BarCodeSetting category through
        /// the Init_ helpers. Unlike Trans_OtherSetting it has no null guards, so BarCodeSetting,
        /// SerialBarcodeSetting and UsbBarcodeSetting must already exist when it is called, or the
        /// first dereference throws.
        /// </summary>
        public static void Init_BarCodeSetting(ProjectData Pdata)
        {
            SortedList<string, ReferenceStruct> Plist = ReferenceFileFunc.Get_ProjectSetting_KeyList(Pdata.TargetMachine, RefProjectList.BarCodeSetting);
            if (Plist.Count == 0) return;

            Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.UseBarCode = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_USEBARCODE, Plist, Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.UseBarCode);
            Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.UseReadByteCount = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_USEREADBYTECOUNT, Plist, Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.UseReadByteCount);
            // The helper's result is narrowed to ushort, so the stored byte count can only be 0 to
            // 65535.
            Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.ReadByteCount = (ushort)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_READBYTECOUNT, Plist, Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.ReadByteCount);
            // DataSaveLocation follows the same integer round trip as the other enums: ToInteger
            // in, cast to BarCodeSaveLocation out.
            Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.DataSaveLocation = (BarCodeSaveLocation)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_DATASAVELOCATION, Plist, Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.DataSaveLocation.ToInteger());
            Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.UseReadAddress = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_USEREADADDRESS, Plist, Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.UseReadAddress);
            // The serial line parameters (bit rate, data bits, flow control, parity, stop bits)
            // are set only for the serial reader.
            Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.Bitrate = (Baud)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_BITRATE, Plist, Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.Bitrate.ToInteger());
            Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.DataBit = (DataBit)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_DATABIT, Plist, Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.DataBit.ToInteger());
            Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.FlowControl = (SerialFlowControl)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_FLOWCONTROL, Plist, Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.FlowControl.ToInteger());
            Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.Parity = (ParityType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_PARITY, Plist, Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.Parity.ToInteger());
            Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.StopBit = (StopBit)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_STOPBIT, Plist, Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.StopBit.ToInteger());

            // The USB reader takes the same first five options as the serial reader, under its own
            // USB keys, and has no line parameters.
            Pdata.CommonSetting.BarCodeSetting.UsbBarcodeSetting.UseBarCode = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_SPECIAL_USB_USEBARCODE, Plist, Pdata.CommonSetting.BarCodeSetting.UsbBarcodeSetting.UseBarCode);
            Pdata.CommonSetting.BarCodeSetting.UsbBarcodeSetting.UseReadByteCount = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_SPECIAL_USB_USEREADBYTECOUNT, Plist, Pdata.CommonSetting.BarCodeSetting.UsbBarcodeSetting.UseReadByteCount);
            Pdata.CommonSetting.BarCodeSetting.UsbBarcodeSetting.ReadByteCount = (ushort)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.PROJECT_SPECIAL_USB_READBYTECOUNT, Plist, Pdata.CommonSetting.BarCodeSetting.UsbBarcodeSetting.ReadByteCount);
            Pdata.CommonSetting.BarCodeSetting.UsbBarcodeSetting.DataSaveLocation = (BarCodeSaveLocation)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.PROJECT_SPECIAL_USB_DATASAVELOCATION, Plist, Pdata.CommonSetting.BarCodeSetting.UsbBarcodeSetting.DataSaveLocation.ToInteger());
            Pdata.CommonSetting.BarCodeSetting.UsbBarcodeSetting.UseReadAddress = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_SPECIAL_USB_USEREADADDRESS, Plist, Pdata.CommonSetting.BarCodeSetting.UsbBarcodeSetting.UseReadAddress);
        }

        /// <summary>
        /// Mirrors Init_BarCodeSetting field for field and in the same order, but through the
        /// TransFunc_ helpers; a key added to one method has to be added to the other to keep both
        /// paths in step.
        /// </summary>
        public static void Trans_BarCodeSetting(ProjectData Pdata)
        {
            SortedList<string, ReferenceStruct> Plist = ReferenceFileFunc.Get_ProjectSetting_KeyList(Pdata.TargetMachine, RefProjectList.BarCodeSetting);
            if (Plist.Count == 0) return;

            Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.UseBarCode = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_USEBARCODE, Plist, Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.UseBarCode);
            Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.UseReadByteCount = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_USEREADBYTECOUNT, Plist, Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.UseReadByteCount);
            Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.ReadByteCount = (ushort)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_READBYTECOUNT, Plist, Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.ReadByteCount);
            Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.DataSaveLocation = (BarCodeSaveLocation)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_DATASAVELOCATION, Plist, Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.DataSaveLocation.ToInteger());
            Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.UseReadAddress = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_USEREADADDRESS, Plist, Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.UseReadAddress);
            Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.Bitrate = (Baud)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_BITRATE, Plist, Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.Bitrate.ToInteger());
            Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.DataBit = (DataBit)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_DATABIT, Plist, Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.DataBit.ToInteger());
            Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.FlowControl = (SerialFlowControl)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_FLOWCONTROL, Plist, Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.FlowControl.ToInteger());
            Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.Parity = (ParityType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_PARITY, Plist, Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.Parity.ToInteger());
            Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.StopBit = (StopBit)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.PROJECT_SPECIAL_SERIAL_STOPBIT, Plist, Pdata.CommonSetting.BarCodeSetting.SerialBarcodeSetting.StopBit.ToInteger());

            Pdata.CommonSetting.BarCodeSetting.UsbBarcodeSetting.UseBarCode = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_SPECIAL_USB_USEBARCODE, Plist, Pdata.CommonSetting.BarCodeSetting.UsbBarcodeSetting.UseBarCode);
            Pdata.CommonSetting.BarCodeSetting.UsbBarcodeSetting.UseReadByteCount = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_SPECIAL_USB_USEREADBYTECOUNT, Plist, Pdata.CommonSetting.BarCodeSetting.UsbBarcodeSetting.UseReadByteCount);
            Pdata.CommonSetting.BarCodeSetting.UsbBarcodeSetting.ReadByteCount = (ushort)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.PROJECT_SPECIAL_USB_READBYTECOUNT, Plist, Pdata.CommonSetting.BarCodeSetting.UsbBarcodeSetting.ReadByteCount);
            Pdata.CommonSetting.BarCodeSetting.UsbBarcodeSetting.DataSaveLocation = (BarCodeSaveLocation)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.PROJECT_SPECIAL_USB_DATASAVELOCATION, Plist, Pdata.CommonSetting.BarCodeSetting.UsbBarcodeSetting.DataSaveLocation.ToInteger());
            Pdata.CommonSetting.BarCodeSetting.UsbBarcodeSetting.UseReadAddress = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_SPECIAL_USB_USEREADADDRESS, Plist, Pdata.CommonSetting.BarCodeSetting.UsbBarcodeSetting.UseReadAddress);
        }
        /// <summary>
        /// Sets the auxiliary panel options from the AuxiliarySetting category through the Init_
        /// helpers, and seeds the menu key location list with at most one default entry.
        /// </summary>
        public static void Init_AuxiliarySetting(ProjectData Pdata)
        {
            SortedList<string, ReferenceStruct> Plist = ReferenceFileFunc.Get_ProjectSetting_KeyList(Pdata.TargetMachine, RefProjectList.AuxiliarySetting);
            if (Plist.Count == 0) return;

            Pdata.CommonSetting.AssistanceSetting.ImageColor = (ImageColor)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.PROJECT_AUXILIARY_IMAGECOLOR, Plist, Pdata.CommonSetting.AssistanceSetting.ImageColor.ToInteger());
            // Screen direction is not read from the reference list here: it follows the machine's
            // ScreenVerticalDirection flag, true giving Vertical and false Horizontal.
            // Trans_AuxiliarySetting instead reads it from the reference entries.
            Pdata.CommonSetting.AssistanceSetting.ScreenDirect = (Pdata.TargetMachine.ScreenVerticalDirection ? ScreenDirect.Vertical : ScreenDirect.Horizontal);
            // The back-light off time is narrowed to ushort, limiting it to 0 to 65535.
            Pdata.CommonSetting.AssistanceSetting.BackLightOffTime = (ushort)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.PROJECT_AUXILIARY_BACKLIGHTOFFTIME, Plist, Pdata.CommonSetting.AssistanceSetting.BackLightOffTime);
            Pdata.CommonSetting.AssistanceSetting.BuzzerOn = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_AUXILIARY_BUZZERON, Plist, Pdata.CommonSetting.AssistanceSetting.BuzzerOn);
            Pdata.CommonSetting.AssistanceSetting.StaticNumber = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.PROJECT_AUXILIARY_STATICNUMBER, Plist, Pdata.CommonSetting.AssistanceSetting.StaticNumber);
            Pdata.CommonSetting.AssistanceSetting.DateType = (AssistanceDateType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.PROJECT_AUXILIARY_DATETYPE, Plist, Pdata.CommonSetting.AssistanceSetting.DateType.ToInteger());
            //전면 시스템키 KEY위치 셋팅
            ReferenceStruct Prs = ReferenceFileFunc.GetRefInfo(Plist, ReferenceFileFunc.PROJECT_AUXILIARY_MENUKEYLOCATION);
            // The menu key entry may be absent; only a present entry whose Default is non-empty
            // and numeric adds a key, and any other case leaves the list as it was.
            if (Prs != null)
            {
                if (!Prs.Default.IsNullOrEmpty())
                {
                    if (Prs.Default.isNumber())
                    {
                        // The Default text is converted to an integer and cast to the enum, for
                        // example a Default of "2" becomes (MenuKeyLocation)2.
                        MenuKeyLocation loaddata = (MenuKeyLocation)Prs.Default.ToInteger();
                        // Add appends to the existing list; entries already in MenuKeyLocation are
                        // kept, not replaced.
                        Pdata.CommonSetting.AssistanceSetting.MenuKeyLocation.Add(loaddata);
                    }
                }
            }
            // LatchOn is read whether or not the menu key entry was found.
            Pdata.CommonSetting.AssistanceSetting.LatchOn = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_AUXILIARY_LATCHON, Plist, Pdata.CommonSetting.AssistanceSetting.LatchOn);
        }

        /// <summary>
        /// Updates the auxiliary panel options through the TransFunc_ helpers, then reconciles the
        /// existing menu key list with the reference entry. Keys not in the entry's allowed list
        /// are removed, then the list is trimmed from the front down to the count in
        /// ValueArray1[0].
        /// </summary>
        public static void Trans_AuxiliarySetting(ProjectData Pdata)
        {
            SortedList<string, ReferenceStruct> Plist = ReferenceFileFunc.Get_ProjectSetting_KeyList(Pdata.TargetMachine, RefProjectList.AuxiliarySetting);
            if (Plist.Count == 0) return;

            Pdata.CommonSetting.AssistanceSetting.ImageColor = (ImageColor)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.PROJECT_AUXILIARY_IMAGECOLOR, Plist, Pdata.CommonSetting.AssistanceSetting.ImageColor.ToInteger());
            // Unlike the Init path, screen direction here comes from its own reference key, with
            // the current value passed to the helper.
            Pdata.CommonSetting.AssistanceSetting.ScreenDirect = (ScreenDirect)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.PROJECT_AUXILIARY_SCREENDIRECT, Plist, Pdata.CommonSetting.AssistanceSetting.ScreenDirect.ToInteger());
            Pdata.CommonSetting.AssistanceSetting.BackLightOffTime = (ushort)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.PROJECT_AUXILIARY_BACKLIGHTOFFTIME, Plist, Pdata.CommonSetting.AssistanceSetting.BackLightOffTime);
            Pdata.CommonSetting.AssistanceSetting.BuzzerOn = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_AUXILIARY_BUZZERON, Plist, Pdata.CommonSetting.AssistanceSetting.BuzzerOn);
            Pdata.CommonSetting.AssistanceSetting.StaticNumber = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.PROJECT_AUXILIARY_STATICNUMBER, Plist, Pdata.CommonSetting.AssistanceSetting.StaticNumber);
            Pdata.CommonSetting.AssistanceSetting.DateType = (AssistanceDateType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.PROJECT_AUXILIARY_DATETYPE, Plist, Pdata.CommonSetting.AssistanceSetting.DateType.ToInteger());

            // When the menu key entry is missing, the list is left untouched.
            ReferenceStruct Prs = ReferenceFileFunc.GetRefInfo(Plist, ReferenceFileFunc.PROJECT_AUXILIARY_MENUKEYLOCATION);
            if (Prs != null)
            {
                // An empty RangeOrList skips all reconciliation, so no keys are removed in that
                // case.
                if (Prs.RangeOrList.Count != 0)
                {
                    // Collects the allowed keys without duplicates: a RangeOrList of 1, 3, 1 gives
                    // the list 1, 3.
                    List<MenuKeyLocation> aloadDataList = new List<MenuKeyLocation>();
                    for (int i = 0; i < Prs.RangeOrList.Count; i++)
                    {
                        int loaddata = Prs.RangeOrList[i];
                        MenuKeyLocation Realdata = (MenuKeyLocation)loaddata.ToInteger();
                        // Exists is a linear scan, so duplicates are filtered in order and the
                        // first occurrence decides the position.
                        if (!aloadDataList.Exists(Check => Check == Realdata)) aloadDataList.Add(Realdata);
                    }

                    // Drops every current key that is not allowed, keeping the survivors in their
                    // original order.
                    for (int i = 0; i < Pdata.CommonSetting.AssistanceSetting.MenuKeyLocation.Count; i++)
                    {
                        if (!aloadDataList.Exists(Check => Check == Pdata.CommonSetting.AssistanceSetting.MenuKeyLocation[i]))
                        {
                            // RemoveAt shifts later entries left, so the index is stepped back to
                            // examine the entry that moved into slot i. For example, with keys A,
                            // B, C and only A and C allowed, B is removed at i = 1, i returns to 0
                            // and the loop next checks C at index 1.
                            Pdata.CommonSetting.AssistanceSetting.MenuKeyLocation.RemoveAt(i);
                            i--;
                        }
                    }

                    // ValueArray1[0] holds the count limit; without a numeric first value the
                    // pruned list is kept at its current length.
                    if (Prs.ValueArray1 != null)
                    {
                        if (Prs.ValueArray1.Count >= 1)
                        {
                            if (Prs.ValueArray1[0].isNumber())
                            {
                                // leftcount is how many keys exceed the limit: with 5 keys and a
                                // limit of 3, leftcount is 2; with 2 keys and a limit of 4 it is
                                // -2, and nothing is trimmed.
                                int leftcount = Pdata.CommonSetting.AssistanceSetting.MenuKeyLocation.Count - Prs.ValueArray1[0].ToInteger();

                                if (leftcount > 0) //오른쪽으로 들어와있ㄴ는 개수가 많은 경우
                                {
                                    //개수 부터 맞춤.
                                    for (int i = 0; i < Math.Abs(leftcount); i++)
                                    {
                                        // Stops once the list is empty; this matters when the
                                        // limit is negative, for example 2 keys and a limit of -1
                                        // give leftcount 3, and the loop removes two keys and then
                                        // breaks.
                                        if (Pdata.CommonSetting.AssistanceSetting.MenuKeyLocation.Count == 0)
                                        {
                                            break;
                                        }
                                        // Removing at index 0 trims from the front, so the last
                                        // keys are kept: keys A, B, C, D, E with a limit of 3 end
                                        // as C, D, E.
                                        Pdata.CommonSetting.AssistanceSetting.MenuKeyLocation.RemoveAt(0);
                                    }
                                }
                                else
                                {
                                    //오른쪽은 부족하고 왼쪽은 들어온 버튼은 없는 경우

                                }
                            }
                        }
                    }

                }
            }
            // LatchOn is updated last, after the menu key block, whether or not that block ran.
            Pdata.CommonSetting.AssistanceSetting.LatchOn = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_AUXILIARY_LATCHON, Plist, Pdata.CommonSetting.AssistanceSetting.LatchOn);
        }
    }
}
