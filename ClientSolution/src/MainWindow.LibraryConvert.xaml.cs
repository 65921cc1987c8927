/*
 * Sorts one graphic item into its ObjectList kind and appends it to the Infos list of a target
 * ObjectLibrary, with its layer run through ObjectLibraryConvert. The kind comes from
 * ObjectFunc.GetObjectObjectList. A switch with one block per concrete graphic type then casts the
 * item to that type. Each block takes one of two paths: with CopyInit set it works on the object
 * returned by sydetro.iasm.Convert.CopyHwCommStruct, otherwise on the caller's own instance. In
 * both paths the layer is read into a local, passed by ref to ObjectLibraryConvert, and the object
 * is then added to Saveitem.Infos, and the kind is returned whether or not any block matched.
 */
using System.ComponentModel;
using DevExpress.Xpf.Ribbon;
using LibrarySolution;

namespace ClientSolution
{
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged
    {
        /// <summary>
        /// SaveObectitem is the item to store, Saveitem is the library that receives it, and
        /// CopyInit, true by default, picks between storing a copy and storing the given instance.
        /// The method never assigns Saveitem itself; it only calls Infos.Add on it. A null Saveitem
        /// therefore throws NullReferenceException as soon as a matching case reaches that call.
        /// The return value is the classification found up front, not a success flag.
        /// </summary>
        public ObjectList CoreObjectLibraryConvert(GraphicsCommStruct SaveObectitem, ref ObjectLibrary Saveitem, bool CopyInit = true)
        {
            // The switch below trusts this classification. Each case casts with as to the type
            // named by the enum value, so if the classification and the runtime type disagree, obj
            // becomes null instead of an exception being raised here.
            ObjectList obList = ObjectFunc.GetObjectObjectList(SaveObectitem);

            // There is no default branch. A kind not listed here leaves Saveitem.Infos unchanged
            // while the method still returns that kind, so a caller that needs to know whether
            // anything was stored must check Infos itself.
            switch (obList)
            {
                // Every case below follows this block: cast, choose the copy or in-place path by
                // CopyInit, convert the layer, add to Infos, break. Example with CopyInit true: a
                // DrawLine classified as DrawLine is copied, the copy's layer is converted, and
                // Infos grows from n to n+1 entries with the copy last.
                case ObjectList.DrawLine:
                {
                    // as yields null when the item is not a DrawLine. DrawLine being usable with
                    // as also shows it is a reference type, which is why the in-place path shares
                    // one instance between the caller and the library.
                    DrawLine obj = SaveObectitem as DrawLine;

                    // CopyInit decides only which object is converted and stored; the layer step
                    // and the Add are identical in both paths.
                    if (CopyInit)
                    {
                        DrawLine newobj = new DrawLine();
                        // The value kept is whatever CopyHwCommStruct returns, assigned straight
                        // to a DrawLine variable, so the call yields something assignable to the
                        // type it was given. How deeply it duplicates nested data such as the
                        // layer is decided inside that call.
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        // C# cannot pass a property by ref, so the layer is first read into a
                        // local. Any reassignment of gs inside ObjectLibraryConvert lands on this
                        // local and is not written back to GraphicLayer by this code.
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        // Only the object returned by the copy call enters the library on this
                        // path; SaveObectitem itself is not added.
                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        // In-place path: if the cast above produced null, reading GraphicLayer
                        // here throws NullReferenceException before anything is added to Infos.
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        // The same reference the caller passed in is stored, so later edits made
                        // through the caller's variable or through Infos are seen through both.
                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }
                // DrawRectangle follows the same steps. Nothing checks Infos for an entry already
                // present, so passing one rectangle twice with CopyInit false stores the same
                // instance twice. With CopyInit true it stores two separate results of
                // CopyHwCommStruct.
                case ObjectList.DrawRectangle:
                {
                    DrawRectangle obj = SaveObectitem as DrawRectangle;
                    if (CopyInit)
                    {
                        DrawRectangle newobj = new DrawRectangle();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // DrawRoundRectangle, same steps. Example with CopyInit false and a library
                // holding 3 items: the round rectangle's own layer goes through
                // ObjectLibraryConvert, Infos ends with 4 items, and the 4th is the caller's
                // object itself.
                case ObjectList.DrawRoundRectangle:
                {
                    DrawRoundRectangle obj = SaveObectitem as DrawRoundRectangle;
                    if (CopyInit)
                    {
                        DrawRoundRectangle newobj = new DrawRoundRectangle();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // DrawCircle: the braces around this and every other case body give obj, newobj
                // and gs their own scope. The whole switch block is one scope in C#, so without
                // the braces the repeated declarations would not compile.
                case ObjectList.DrawCircle:
                {
                    DrawCircle obj = SaveObectitem as DrawCircle;
                    if (CopyInit)
                    {
                        DrawCircle newobj = new DrawCircle();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // DrawImage, same steps. The break that ends this block, like each other one, is
                // required because C# forbids control falling from one non-empty case into the
                // next.
                case ObjectList.DrawImage:
                {
                    DrawImage obj = SaveObectitem as DrawImage;
                    if (CopyInit)
                    {
                        DrawImage newobj = new DrawImage();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }


                // DrawText, same steps. On the copy path the layer is taken from newobj, not from
                // obj, so ObjectLibraryConvert works on whatever layer the returned object refers
                // to.
                case ObjectList.DrawText:
                {
                    DrawText obj = SaveObectitem as DrawText;
                    if (CopyInit)
                    {
                        DrawText newobj = new DrawText();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }
                // DrawPolygon, same steps. No case reads or changes any member besides
                // GraphicLayer; the only per-item work here is the layer conversion and the single
                // Add.
                case ObjectList.DrawPolygon:
                {
                    DrawPolygon obj = SaveObectitem as DrawPolygon;
                    if (CopyInit)
                    {
                        DrawPolygon newobj = new DrawPolygon();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // DrawMultiLine, same two paths as above. Which path runs depends only on
                // CopyInit, never on the item's content.
                case ObjectList.DrawMultiLine:
                {
                    DrawMultiLine obj = SaveObectitem as DrawMultiLine;
                    if (CopyInit)
                    {
                        DrawMultiLine newobj = new DrawMultiLine();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }
                // DrawArc: if the item is classified as DrawArc but has another runtime type, obj
                // is null. The copy path then hands null to CopyHwCommStruct, and the in-place
                // path throws when it reads GraphicLayer.
                case ObjectList.DrawArc:
                {
                    DrawArc obj = SaveObectitem as DrawArc;
                    if (CopyInit)
                    {
                        DrawArc newobj = new DrawArc();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // DrawChord, same steps. The Add happens only after ObjectLibraryConvert returns,
                // so if the conversion throws, the exception propagates and Infos is left without
                // this item.
                case ObjectList.DrawChord:
                {
                    DrawChord obj = SaveObectitem as DrawChord;
                    if (CopyInit)
                    {
                        DrawChord newobj = new DrawChord();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // DrawFan, example with CopyInit true: the fan is copied and the copy's layer is
                // converted. This block never reads the caller's GraphicLayer on that path,
                // because gs comes only from the copy.
                case ObjectList.DrawFan:
                {
                    DrawFan obj = SaveObectitem as DrawFan;
                    if (CopyInit)
                    {
                        DrawFan newobj = new DrawFan();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }
                // DrawRectRuler is handled exactly like the plain shapes; the block adds nothing
                // beyond the shared steps.
                case ObjectList.DrawRectRuler:
                {
                    DrawRectRuler obj = SaveObectitem as DrawRectRuler;
                    if (CopyInit)
                    {
                        DrawRectRuler newobj = new DrawRectRuler();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // DrawEllipseRuler, same steps. The returned ObjectList is the value computed
                // before the switch, so it is returned unchanged whichever path this block takes.
                case ObjectList.DrawEllipseRuler:
                {
                    DrawEllipseRuler obj = SaveObectitem as DrawEllipseRuler;
                    if (CopyInit)
                    {
                        DrawEllipseRuler newobj = new DrawEllipseRuler();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // DrawEllipseHalfRuler is the last of the Draw kinds. The Graphic kinds from here
                // on use the very same steps, so a change made inside ObjectLibraryConvert reaches
                // every case at once.
                case ObjectList.DrawEllipseHalfRuler:
                {
                    DrawEllipseHalfRuler obj = SaveObectitem as DrawEllipseHalfRuler;
                    if (CopyInit)
                    {
                        DrawEllipseHalfRuler newobj = new DrawEllipseHalfRuler();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);


                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // GraphicBitLamp, same steps. It goes into the same Infos list as the Draw kinds;
                // there is no separate list per group.
                case ObjectList.GraphicBitLamp:
                {
                    GraphicBitLamp obj = SaveObectitem as GraphicBitLamp;
                    if (CopyInit)
                    {
                        GraphicBitLamp newobj = new GraphicBitLamp();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // GraphicNLamp, same steps. A caller that omits the third argument gets CopyInit
                // true, and so the copy path, here and in every other case.
                case ObjectList.GraphicNLamp:
                {
                    GraphicNLamp obj = SaveObectitem as GraphicNLamp;
                    if (CopyInit)
                    {
                        GraphicNLamp newobj = new GraphicNLamp();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // GraphicWordLamp, same steps. In the else branch the caller's item is the object
                // that is both converted and stored.
                case ObjectList.GraphicWordLamp:
                {
                    GraphicWordLamp obj = SaveObectitem as GraphicWordLamp;
                    if (CopyInit)
                    {
                        GraphicWordLamp newobj = new GraphicWordLamp();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // GraphicBitSwitch, same steps. The case label, the cast and the two declarations
                // all name one type. Changing the cast alone fails to compile. Changing the label
                // alone can leave obj null at run time.
                case ObjectList.GraphicBitSwitch:
                {
                    GraphicBitSwitch obj = SaveObectitem as GraphicBitSwitch;
                    if (CopyInit)
                    {
                        GraphicBitSwitch newobj = new GraphicBitSwitch();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // GraphicWordSwitch, same steps. No exception handling surrounds any case, so a
                // failure in the copy or the conversion reaches the caller of
                // CoreObjectLibraryConvert.
                case ObjectList.GraphicWordSwitch:
                {
                    GraphicWordSwitch obj = SaveObectitem as GraphicWordSwitch;
                    if (CopyInit)
                    {
                        GraphicWordSwitch newobj = new GraphicWordSwitch();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // GraphicScreenChangeSw, same steps. Only the layer is converted; any other data
                // the item carries passes through this method untouched.
                case ObjectList.GraphicScreenChangeSw:
                {
                    GraphicScreenChangeSw obj = SaveObectitem as GraphicScreenChangeSw;
                    if (CopyInit)
                    {
                        GraphicScreenChangeSw newobj = new GraphicScreenChangeSw();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);
                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // GraphicSpecial, same steps. The one CopyHwCommStruct call serves every type in
                // this switch, so this block needs no code of its own to duplicate the item.
                case ObjectList.GraphicSpecial:
                {
                    GraphicSpecial obj = SaveObectitem as GraphicSpecial;
                    if (CopyInit)
                    {
                        GraphicSpecial newobj = new GraphicSpecial();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // GraphicMultiSwitch, same steps. Example with CopyInit false and an empty Infos:
                // the list ends holding exactly this one switch object, the caller's own.
                case ObjectList.GraphicMultiSwitch:
                {
                    GraphicMultiSwitch obj = SaveObectitem as GraphicMultiSwitch;
                    if (CopyInit)
                    {
                        GraphicMultiSwitch newobj = new GraphicMultiSwitch();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // GraphicNumberInput, same steps. The kind returned for it is GraphicNumberInput
                // whether the copy path or the in-place path ran.
                case ObjectList.GraphicNumberInput:
                {
                    GraphicNumberInput obj = SaveObectitem as GraphicNumberInput;
                    if (CopyInit)
                    {
                        GraphicNumberInput newobj = new GraphicNumberInput();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // GraphicNumberDisplay, same steps. It is a separate kind from the input case
                // above, with its own enum value, but it is stored the same way.
                case ObjectList.GraphicNumberDisplay:
                {
                    GraphicNumberDisplay obj = SaveObectitem as GraphicNumberDisplay;
                    if (CopyInit)
                    {
                        GraphicNumberDisplay newobj = new GraphicNumberDisplay();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // GraphicASCIIInput, same steps. Nothing here reads any member of the item other
                // than GraphicLayer.
                case ObjectList.GraphicASCIIInput:
                {
                    GraphicASCIIInput obj = SaveObectitem as GraphicASCIIInput;
                    if (CopyInit)
                    {
                        GraphicASCIIInput newobj = new GraphicASCIIInput();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // GraphicASCIIDisplay, same steps. The in-place path leaves the caller holding the
                // very object that is now in Infos.
                case ObjectList.GraphicASCIIDisplay:
                {
                    GraphicASCIIDisplay obj = SaveObectitem as GraphicASCIIDisplay;
                    if (CopyInit)
                    {
                        GraphicASCIIDisplay newobj = new GraphicASCIIDisplay();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // GraphicBitWindows, same steps. The layer is fetched once per call, so
                // ObjectLibraryConvert sees exactly one layer per item.
                case ObjectList.GraphicBitWindows:
                {
                    GraphicBitWindows obj = SaveObectitem as GraphicBitWindows;
                    if (CopyInit)
                    {
                        GraphicBitWindows newobj = new GraphicBitWindows();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // GraphicWordWindows, same steps. Within each path the order is copy, read layer,
                // convert, add. Reading the layer from obj before copying would convert the
                // original's layer object instead of the copy's.
                case ObjectList.GraphicWordWindows:
                {
                    GraphicWordWindows obj = SaveObectitem as GraphicWordWindows;
                    if (CopyInit)
                    {
                        GraphicWordWindows newobj = new GraphicWordWindows();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // GraphicBitMeg, same steps. Each call makes exactly one new Infos entry, so
                // placing an item into several libraries takes one call per library.
                case ObjectList.GraphicBitMeg:
                {
                    GraphicBitMeg obj = SaveObectitem as GraphicBitMeg;
                    if (CopyInit)
                    {
                        GraphicBitMeg newobj = new GraphicBitMeg();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // GraphicWordMeg, same steps. Apart from whatever ObjectLibraryConvert does on
                // this window, the block uses only its parameters and keeps nothing between calls.
                case ObjectList.GraphicWordMeg:
                {
                    GraphicWordMeg obj = SaveObectitem as GraphicWordMeg;
                    if (CopyInit)
                    {
                        GraphicWordMeg newobj = new GraphicWordMeg();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // GraphicAlarmExplorer, same steps. Infos.Add is the only change made to Saveitem;
                // no other member of the library is set here.
                case ObjectList.GraphicAlarmExplorer:
                {
                    GraphicAlarmExplorer obj = SaveObectitem as GraphicAlarmExplorer;
                    if (CopyInit)
                    {
                        GraphicAlarmExplorer newobj = new GraphicAlarmExplorer();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // GraphicLogAlarm, trace with CopyInit true: classify, cast, copy, read the copy's
                // layer, convert it, add the copy, break, then return GraphicLogAlarm.
                case ObjectList.GraphicLogAlarm:
                {
                    GraphicLogAlarm obj = SaveObectitem as GraphicLogAlarm;
                    if (CopyInit)
                    {
                        GraphicLogAlarm newobj = new GraphicLogAlarm();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // GraphicRecipeListEdit, same steps. The cast sits apart from the CopyInit test,
                // but both paths still depend on it producing a non-null object.
                case ObjectList.GraphicRecipeListEdit:
                {
                    GraphicRecipeListEdit obj = SaveObectitem as GraphicRecipeListEdit;

                    if (CopyInit)
                    {
                        GraphicRecipeListEdit newobj = new GraphicRecipeListEdit();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }


                    break;
                }

                // GraphicPanelRect, same steps. This method does not look inside the panel beyond
                // its GraphicLayer, and it stores one item per call.
                case ObjectList.GraphicPanelRect:
                {
                    GraphicPanelRect obj = SaveObectitem as GraphicPanelRect;
                    if (CopyInit)
                    {
                        GraphicPanelRect newobj = new GraphicPanelRect();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }
                // GraphicPie, example with CopyInit false: the pie passed in is both the object
                // whose layer is converted and the one appended.
                case ObjectList.GraphicPie:
                {
                    GraphicPie obj = SaveObectitem as GraphicPie;
                    if (CopyInit)
                    {
                        GraphicPie newobj = new GraphicPie();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);
                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);
                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }
                // GraphicStatisticsGraph, same steps. The result of CopyHwCommStruct replaces the
                // freshly constructed object in newobj, so that result is the one converted and
                // stored.
                case ObjectList.GraphicStatisticsGraph:
                {
                    GraphicStatisticsGraph obj = SaveObectitem as GraphicStatisticsGraph;

                    if (CopyInit)
                    {
                        GraphicStatisticsGraph newobj = new GraphicStatisticsGraph();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);
                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);
                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // GraphicRealTrend, same steps. A trend stored with CopyInit true is independent
                // of the caller's reference only to the degree that CopyHwCommStruct makes it so.
                case ObjectList.GraphicRealTrend:
                {
                    GraphicRealTrend obj = SaveObectitem as GraphicRealTrend;

                    if (CopyInit)
                    {
                        GraphicRealTrend newobj = new GraphicRealTrend();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);
                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);
                        Saveitem.Infos.Add(obj);
                    }


                    break;
                }

                // GraphicLoggingTrend, same steps. Nothing before the switch tests SaveObectitem
                // for null, so how a null item is classified is left to
                // ObjectFunc.GetObjectObjectList.
                case ObjectList.GraphicLoggingTrend:
                {
                    GraphicLoggingTrend obj = SaveObectitem as GraphicLoggingTrend;

                    if (CopyInit)
                    {
                        GraphicLoggingTrend newobj = new GraphicLoggingTrend();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);
                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);
                        Saveitem.Infos.Add(obj);
                    }


                    break;
                }

                // GraphicRealDistribution, same steps. Within this call, the layer conversion
                // finishes before Add, so the item appears in Infos only after its layer has been
                // converted.
                case ObjectList.GraphicRealDistribution:
                {
                    GraphicRealDistribution obj = SaveObectitem as GraphicRealDistribution;

                    if (CopyInit)
                    {
                        GraphicRealDistribution newobj = new GraphicRealDistribution();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);
                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }


                    break;
                }

                // GraphicPanelCircle, same steps. It is stored the same way as GraphicPanelRect,
                // under its own enum value.
                case ObjectList.GraphicPanelCircle:
                {
                    GraphicPanelCircle obj = SaveObectitem as GraphicPanelCircle;
                    if (CopyInit)
                    {
                        GraphicPanelCircle newobj = new GraphicPanelCircle();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }


                    break;
                }

                // GraphicLoggingDistribution, same steps. The ref argument is a fresh local in
                // each block, so one block's gs can never reach another block's item.
                case ObjectList.GraphicLoggingDistribution:
                {
                    GraphicLoggingDistribution obj = SaveObectitem as GraphicLoggingDistribution;

                    if (CopyInit)
                    {
                        GraphicLoggingDistribution newobj = new GraphicLoggingDistribution();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // GraphicDigitalClock, same steps. The result depends only on the item and
                // CopyInit, not on any live or time-based value.
                case ObjectList.GraphicDigitalClock:
                {
                    GraphicDigitalClock obj = SaveObectitem as GraphicDigitalClock;
                    if (CopyInit)
                    {
                        GraphicDigitalClock newobj = new GraphicDigitalClock();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }

                    break;
                }

                // GraphicTableList, same steps. The editor variant in the next case is a distinct
                // kind with its own block, not a mode of this one.
                case ObjectList.GraphicTableList:
                {
                    GraphicTableList obj = SaveObectitem as GraphicTableList;
                    if (CopyInit)
                    {
                        GraphicTableList newobj = new GraphicTableList();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // GraphicTableListEditor, same steps. Its item goes into the same Infos list as
                // the plain table list.
                case ObjectList.GraphicTableListEditor:
                {
                    GraphicTableListEditor obj = SaveObectitem as GraphicTableListEditor;
                    if (CopyInit)
                    {
                        GraphicTableListEditor newobj = new GraphicTableListEditor();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // GraphicFileManager, same steps. The block itself does no I/O; it only copies,
                // converts the layer and stores.
                case ObjectList.GraphicFileManager:
                {
                    GraphicFileManager obj = SaveObectitem as GraphicFileManager;
                    if (CopyInit)
                    {
                        GraphicFileManager newobj = new GraphicFileManager();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }
                // GraphicFileList, example with CopyInit true and Infos holding 10 items: it ends
                // with 11, the copy last.
                case ObjectList.GraphicFileList:
                {
                    GraphicFileList obj = SaveObectitem as GraphicFileList;
                    if (CopyInit)
                    {
                        GraphicFileList newobj = new GraphicFileList();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // GraphicOptionList, same steps. A new kind modeled on this block is reached only
                // if GetObjectObjectList also returns its enum value.
                case ObjectList.GraphicOptionList:
                {
                    GraphicOptionList obj = SaveObectitem as GraphicOptionList;
                    if (CopyInit)
                    {
                        GraphicOptionList newobj = new GraphicOptionList();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }

                // GraphicMultimedia, same steps. Both paths end at the break below, so exactly one
                // Add happens for this kind per call.
                case ObjectList.GraphicMultimedia:
                {
                    GraphicMultimedia obj = SaveObectitem as GraphicMultimedia;
                    if (CopyInit)
                    {
                        GraphicMultimedia newobj = new GraphicMultimedia();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }


                // GraphicLogTable, same steps. It is distinct from GraphicSystemLoggingTable
                // below, and each has its own enum value and block.
                case ObjectList.GraphicLogTable:
                {
                    GraphicLogTable obj = SaveObectitem as GraphicLogTable;
                    if (CopyInit)
                    {
                        GraphicLogTable newobj = new GraphicLogTable();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }
                    break;
                }
                // GraphicSystemLoggingTable, same steps. After this block only GraphicPointMove
                // remains before the return.
                case ObjectList.GraphicSystemLoggingTable:
                {
                    GraphicSystemLoggingTable obj = SaveObectitem as GraphicSystemLoggingTable;
                    if (CopyInit)
                    {
                        GraphicSystemLoggingTable newobj = new GraphicSystemLoggingTable();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }

                    break;
                }

                // GraphicPointMove is the last listed kind and uses the same steps. Once its break
                // runs, control goes straight to the return.
                case ObjectList.GraphicPointMove:
                {
                    GraphicPointMove obj = SaveObectitem as GraphicPointMove;
                    if (CopyInit)
                    {
                        GraphicPointMove newobj = new GraphicPointMove();
                        newobj = sydetro.iasm.Convert.CopyHwCommStruct(obj);
                        GraphicsLayer gs = newobj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(newobj);
                    }
                    else
                    {
                        GraphicsLayer gs = obj.GraphicLayer;
                        ObjectLibraryConvert(ref gs);

                        Saveitem.Infos.Add(obj);
                    }

                    break;
                }
            }

            // The value returned is the one computed before the switch. It tells which kind the
            // item was classified as, not whether an entry was added, since an unlisted kind
            // returns here without anything being stored.
            return obList;
        }
    }
}
