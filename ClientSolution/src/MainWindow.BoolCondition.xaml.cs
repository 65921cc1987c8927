/*
 * Turns one boolean condition into a condition script, reusing an equal script in the shared list
 * when one exists, and writes that script's key back onto the condition. Bit-on and bit-off
 * conditions are built by BITONData and BITOFFData, which report whether the script is already in
 * the list. Multi-bit and number conditions build their script text here and search the list for
 * it. CurrentKey is passed by ref and goes up only when a script is appended, so every condition
 * that shares one list and one counter gets unique keys.
 */
using DevExpress.Xpf.Ribbon;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

namespace ClientSolution
{
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged
    {
        private void BoolConditionData(ProjectData Pdata, string StandardData, BoolCondition Address, List<UserConditionScript> ToTalData, ref int CurrentKey) {
            // Clearing the key first means a multi-bit condition with BitNumber 0 keeps key 0
            // rather than a stale key. So does any TransType that no case handles.
            Address.UserConditionScriptKey = 0;
            switch (Address.TransType)
            {
                case TranslateType.BitOn:
                    UserConditionScript biton = BITONData(Pdata, Address.BitAddress, ToTalData, false);
                    // When isExists is true, the ScriptID returned by the call is used as it is.
                    // Only a new script takes the next counter value and is appended.
                    if (!biton.isExists) {
                        ++CurrentKey;
                        biton.ScriptID = CurrentKey;
                        ToTalData.Add(biton);
                    }
                    Address.UserConditionScriptKey = biton.ScriptID;
                    break;
                case TranslateType.BitOff:
                    UserConditionScript Bitoff = BITOFFData(Pdata, Address.BitAddress, ToTalData, false);
                    if (!Bitoff.isExists)
                    {
                        ++CurrentKey;
                        Bitoff.ScriptID = CurrentKey;
                        ToTalData.Add(Bitoff);
                    }
                    Address.UserConditionScriptKey = Bitoff.ScriptID;
                    break;
                case TranslateType.MultiBit:
                    // The loop below runs over MultiBitaddress.Count, not BitNumber. BitNumber
                    // only decides whether any script is built.
                    if (Address.BitNumber != 0) {
                        string Ands = "";
                        // One join operator is used for every term, so a script is all AND or all
                        // OR and never mixed.
                        if (Address.isAnd) Ands = "&";
                        else Ands = "|";
                        string Result = "";
                        for (int i = 0; i < Address.MultiBitaddress.Count; i++) {
                            MultiBitInfo Temp = Address.MultiBitaddress[i];
                            string Temp2 = "";
                            if (Temp.isBiton) {
                                Temp2 = "@[" + AddressFunc.GetAddressDisplay(Pdata, Temp.Address, false, "") + ":B] == 1";
                            }
                            else {
                                Temp2 = "@[" + AddressFunc.GetAddressDisplay(Pdata, Temp.Address, false, "") + ":B] == 0";
                            }
                            // With two bits, the first on and the second off, and isAnd true,
                            // Result is "@[A:B] == 1 & @[B:B] == 0", where A and B are the display
                            // strings. The operator is placed only between terms.
                            if (i == 0) Result += Temp2;
                            else Result += " " + Ands + " " + Temp2;
                        }
                        // The match is on type and exact text, so the same bits in a different
                        // order give a different string and get a new key.
                        var findData = ToTalData.Find(data => data.Type == UserConditionScriptTypes.Multi && data.ScriptFormat == Result);
                        if (findData != null) {
                            Address.UserConditionScriptKey = findData.ScriptID;
                        }
                        else {
                            ++CurrentKey;
                            ToTalData.Add(new UserConditionScript { ScriptID = CurrentKey, ScriptFormat = Result, Type = UserConditionScriptTypes.Multi });
                            Address.UserConditionScriptKey = CurrentKey;
                        }
                    }
                    break;
                case TranslateType.NUMBER:
                    NumberTranser NT = Address.NumberCondition;
                    // Without an end value the script is a single comparison, "start operator
                    // middle". The else branch builds the range form, "start operator middle
                    // operator end".
                    if (NT.NumberArea.EndValue == null) {
                        StringBuilder S = new StringBuilder();
                        S.Append(this.WordAddressType(Pdata, StandardData, NT.NumberArea.StartValue));
                        S.Append(this.OperationTermsString(NT.NumberArea.StartOperator));
                        S.Append(this.WordAddressType(Pdata, StandardData, NT.MiddleValue));
                        string Result = S.ToString();
                        // Both number branches search the SIMPLE scripts, so a one-sided and a
                        // ranged condition can share a key only if their text is the same.
                        var findData = ToTalData.Find(data => data.Type == UserConditionScriptTypes.SIMPLE && data.ScriptFormat == Result);
                        if (findData != null) {
                            Address.UserConditionScriptKey = findData.ScriptID;
                        }
                        else {
                            ++CurrentKey;
                            ToTalData.Add(new UserConditionScript { ScriptID = CurrentKey, ScriptFormat = Result, Type = UserConditionScriptTypes.SIMPLE });
                            Address.UserConditionScriptKey = CurrentKey;
                        }
                    }
                    else {
                        StringBuilder S = new StringBuilder();
                        S.Append(this.WordAddressType(Pdata, StandardData, NT.NumberArea.StartValue));
                        S.Append(this.OperationTermsString(NT.NumberArea.StartOperator));
                        S.Append(this.WordAddressType(Pdata, StandardData, NT.MiddleValue));
                        S.Append(this.OperationTermsString(NT.NumberArea.EndOperator));
                        S.Append(this.WordAddressType(Pdata, StandardData, NT.NumberArea.EndValue));
                        string Result = S.ToString();
                        // This matches against the same SIMPLE scripts as the one-sided branch, so
                        // equal range strings from different conditions reuse one key.
                        var findData = ToTalData.Find(data => data.Type == UserConditionScriptTypes.SIMPLE && data.ScriptFormat == Result);
                        if (findData != null) {
                            Address.UserConditionScriptKey = findData.ScriptID;
                        }
                        else {
                            ++CurrentKey;
                            ToTalData.Add(new UserConditionScript { ScriptID = CurrentKey, ScriptFormat = Result, Type = UserConditionScriptTypes.SIMPLE });
                            Address.UserConditionScriptKey = CurrentKey;
                        }
                    }
                    break;
            }
        }
    }
}
