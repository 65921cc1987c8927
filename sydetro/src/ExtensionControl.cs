/*
 * Extension methods that run work on a Windows Forms control's thread, on a WPF dispatcher or as a
 * task, plus reflection helpers that read hidden control state, reorder or clear event handlers
 * and raise protected On-methods. The WinForms marshalling helpers first ask isTerminated whether
 * the target is gone, then ask NeedInvoke whether a cross-thread call is needed, and otherwise run
 * the action inline on the calling thread. The marshalling and task helpers sort errors by an
 * AggregateExceptionHandle value: MessageBox sends them to ProcessAggregateException or
 * ProcessRestException, and ThrowError rethrows them. The event helpers share one lookup: read the
 * protected Events list, find the named static key field on a named ancestor type, then edit that
 * key's delegate chain.
 */
namespace sydetro
{
    using System;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Forms;
    using System.Threading.Tasks;
    using System.Drawing;
    using sydetro.Type;
    using System.Data;
    using System.IO;
    using System.Windows.Threading;
    using static sydetro.iasm;

    public static class ExtensionControl
    {
        /// <summary>
        /// True only when the caller is off the control's thread and the control is neither
        /// disposing nor disposed. A false result therefore covers both "already on the UI thread"
        /// and "control is going away", and the InvokeEx overloads rule out the second case first
        /// with isTerminated.
        /// </summary>
        public static bool NeedInvoke(this Control target)
        {
            bool retValue = false;
            if (target.InvokeRequired && target.Disposing == false && target.IsDisposed == false)
            {
                retValue = true;
            }
            return retValue;
        }

        /// <summary>
        /// Same test on target.Form, but ForcedExit and _isProgramEnd must also both be false. For
        /// example, with ForcedExit set this returns false even when called from a worker thread.
        /// </summary>
        public static bool NeedInvoke(this FormFlags target)
        {
            bool retValue = false;
            if (target.Form.InvokeRequired && target.Form.Disposing == false && target.Form.IsDisposed == false && target.ForcedExit == false && target._isProgramEnd == false)
            {
                retValue = true;
            }
            return retValue;
        }

        /// <summary>
        /// Reports whether a control is disposing or disposed. A null control counts as not
        /// terminated, so the Control overloads of InvokeEx and BeginInvokeEx carry on past this
        /// check with a null target and then run the action inline.
        /// </summary>
        public static bool isTerminated(this Control target)
        {
            bool retValue = false;

            if (target == null) return retValue;

            if ((target != null && target.Disposing == true) || target.IsDisposed == true)
            {
                retValue = true;
            }
            return retValue;
        }

        /// <summary>
        /// Decides whether work aimed at a FormFlags target should be dropped. Null again counts as
        /// alive.
        /// </summary>
        public static bool isTerminated(this FormFlags target)
        {
            bool retValue = false;

            if(target == null)
            {
                return retValue;
            }

            // isClosing is checked before Win and Form, so a closing target is treated as gone
            // even while its form is still alive.
            if (target.isClosing == true) return true;

            // When Win is set, only ForcedExit and _isProgramEnd decide the result, and the
            // disposal state of Form is not looked at.
            if(target.Win != null)
            {
                if (target.ForcedExit == true || target._isProgramEnd == true)
                {
                    retValue = true;
                }
            }
            else
            {
                // This path runs only when Win is null, so it reads Form, which must then be
                // non-null or this line throws. Any one of the four conditions marks the target
                // terminated.
                if ((target.Form.Disposing == true || target.Form.IsDisposed == true || target.ForcedExit == true) || target._isProgramEnd == true)
                {
                    retValue = true;
                }
            }

            return retValue;
        }

        /// <summary>
        /// Runs function synchronously on the form's thread when a hop is needed, and otherwise
        /// directly on the calling thread. A null target skips both checks and still runs function
        /// inline.
        /// </summary>
        public static void InvokeEx(this FormFlags target, Action function, AggregateExceptionHandle Handle = AggregateExceptionHandle.MessageBox)
        {
            // The termination check comes first, so work aimed at a closing or ended form is
            // dropped silently, with no callback and no error.
            if (target is not null)
                if (isTerminated(target)) return;

            // When Form is null or NeedInvoke is false, the else branch calls function on the
            // current thread outside the try, so its exceptions reach the caller whatever Handle
            // says.
            if (target is not null && target.Form != null && target.NeedInvoke())
            {
                try
                {
                    // Control.Invoke blocks until the UI thread has run function and rethrows on
                    // this thread any exception function raised. The catch blocks below therefore
                    // see errors from function itself as well as errors from the marshalling.
                    target.Form.Invoke(function);
                }
                catch (AggregateException aggEx)
                {
                    if (Handle == AggregateExceptionHandle.MessageBox)
                    {
                        ProcessAggregateException(aggEx);
                    }
                    else if (Handle == AggregateExceptionHandle.ThrowError)
                    {
                        // Only MessageBox and ThrowError are acted on. For any other Handle value
                        // the exception is swallowed and the method returns normally.
                        throw aggEx;
                    }
                }
                catch (Exception ex)
                {
                    if (Handle == AggregateExceptionHandle.MessageBox)
                    {
                        ProcessRestException(ex);
                    }
                    else if (Handle == AggregateExceptionHandle.ThrowError)
                    {
                        throw ex;
                    }
                }
            }
            else
            {
                function();
            }
        }

        /// <summary>
        /// Queued counterpart of the FormFlags InvokeEx that returns without waiting. Unlike the
        /// synchronous overload, it passes a possibly null target straight to isTerminated, which
        /// returns false for null.
        /// </summary>
        public static void BeginInvokeEx(this FormFlags target, Action function, AggregateExceptionHandle Handle = AggregateExceptionHandle.MessageBox)
        {
            if (isTerminated(target)) return;

            if (target is not null && target.Form != null && target.NeedInvoke())
            {
                try
                {
                    // BeginInvoke only posts function to the form's message queue, so these catch
                    // blocks cover failures while posting. An exception thrown later by function
                    // itself is raised on the UI thread after this method has returned.
                    target.Form.BeginInvoke(function);
                }
                catch (AggregateException aggEx)
                {
                    if (Handle == AggregateExceptionHandle.MessageBox)
                    {
                        ProcessAggregateException(aggEx);
                    }
                    else if (Handle == AggregateExceptionHandle.ThrowError)
                    {
                        throw aggEx;
                    }
                }
                catch (Exception ex)
                {
                    if (Handle == AggregateExceptionHandle.MessageBox)
                    {
                        ProcessRestException(ex);
                    }
                    else if (Handle == AggregateExceptionHandle.ThrowError)
                    {
                        throw ex;
                    }
                }
            }
            else
            {
                // Same inline fallback as InvokeEx: on the UI thread, or with a null target or
                // Form, function runs synchronously here despite the method's name.
                function();
            }
        }

        /// <summary>
        /// Control overload. The disposal check and the Invoke are separate steps, so a control
        /// disposed in between raises ObjectDisposedException. That exception is caught ahead of
        /// the general handler and ignored whatever Handle says.
        /// </summary>
        public static void InvokeEx(this Control target, Action function, AggregateExceptionHandle Handle = AggregateExceptionHandle.MessageBox)
        {
            if (isTerminated(target)) return;

            if (target is not null && target.NeedInvoke())
            {
                try
                {
                    target.Invoke(function);
                }
                catch (AggregateException aggEx)
                {
                    if (Handle == AggregateExceptionHandle.MessageBox)
                    {
                        ProcessAggregateException(aggEx);
                    }
                    else if (Handle == AggregateExceptionHandle.ThrowError)
                    {
                        throw aggEx;
                    }
                }
                catch (ObjectDisposedException dEx)
                {

                }
                catch (Exception ex)
                {
                    if (Handle == AggregateExceptionHandle.MessageBox)
                    {
                        ProcessRestException(ex);
                    }
                    else if (Handle == AggregateExceptionHandle.ThrowError)
                    {
                        throw ex;
                    }
                }
            }
            else
            {
                // Reached on the control's own thread and also for a null target. A null target is
                // not an error here; function simply runs inline.
                function();
            }
        }

        /// <summary>
        /// Non-blocking Control counterpart. As in the FormFlags version, only errors raised while
        /// posting are handled here, and an ObjectDisposedException during posting is ignored.
        /// </summary>
        public static void BeginInvokeEx(this Control target, Action function, AggregateExceptionHandle Handle = AggregateExceptionHandle.MessageBox)
        {
            if (isTerminated(target)) return;

            if (target is not null && target.NeedInvoke())
            {
                try
                {
                    target.BeginInvoke(function);
                }
                catch (AggregateException aggEx)
                {
                    if (Handle == AggregateExceptionHandle.MessageBox)
                    {
                        ProcessAggregateException(aggEx);
                    }
                    else if (Handle == AggregateExceptionHandle.ThrowError)
                    {
                        throw aggEx;
                    }
                }
                catch (ObjectDisposedException dEx)
                {

                }
                catch (Exception ex)
                {
                    if (Handle == AggregateExceptionHandle.MessageBox)
                    {
                        ProcessRestException(ex);
                    }
                    else if (Handle == AggregateExceptionHandle.ThrowError)
                    {
                        throw ex;
                    }
                }
            }
            else
            {
                function();
            }
        }

        /// <summary>
        /// WPF overload with no thread or disposal test. Dispatcher.Invoke is called on every
        /// non-null target and blocks until function has run at the given priority. ContextIdle is
        /// a low priority, so queued work of higher priority, such as input and rendering, goes
        /// first. A null target returns without running function, unlike the WinForms overloads.
        /// </summary>
        public static void InvokeEx(this FrameworkElement target, Action function, DispatcherPriority priority = DispatcherPriority.ContextIdle, AggregateExceptionHandle Handle = AggregateExceptionHandle.MessageBox)
        {
            if (target is null) return;

            try
            {
                target.Dispatcher.Invoke(function, priority);
            }
            catch (AggregateException aggEx)
            {
                if (Handle == AggregateExceptionHandle.MessageBox)
                {
                    ProcessAggregateException(aggEx);
                }
                else if (Handle == AggregateExceptionHandle.ThrowError)
                {
                    throw aggEx;
                }
            }
            catch (ObjectDisposedException dEx)
            {

            }
            catch (Exception ex)
            {
                if (Handle == AggregateExceptionHandle.MessageBox)
                {
                    ProcessRestException(ex);
                }
                else if (Handle == AggregateExceptionHandle.ThrowError)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Queues function on the element's dispatcher and returns at once. The DispatcherOperation
        /// is discarded, so the caller cannot wait on it, and errors thrown by function do not
        /// reach these catch blocks.
        /// </summary>
        public static void BeginInvokeEx(this FrameworkElement target, Action function, DispatcherPriority priority = DispatcherPriority.ContextIdle, AggregateExceptionHandle Handle = AggregateExceptionHandle.MessageBox)
        {
            if (target is null) return;

            try
            {
                target.Dispatcher.BeginInvoke(function, priority);
            }
            catch (AggregateException aggEx)
            {
                if (Handle == AggregateExceptionHandle.MessageBox)
                {
                    ProcessAggregateException(aggEx);
                }
                else if (Handle == AggregateExceptionHandle.ThrowError)
                {
                    throw aggEx;
                }
            }
            catch (ObjectDisposedException dEx)
            {

            }
            catch (Exception ex)
            {
                if (Handle == AggregateExceptionHandle.MessageBox)
                {
                    ProcessRestException(ex);
                }
                else if (Handle == AggregateExceptionHandle.ThrowError)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Queues function the same way as BeginInvokeEx, but Wait on the returned
        /// DispatcherOperation blocks the caller until the operation has finished.
        /// </summary>
        public static void BeginInvokeExWait(this FrameworkElement target, Action function, DispatcherPriority priority = DispatcherPriority.ContextIdle, AggregateExceptionHandle Handle = AggregateExceptionHandle.MessageBox)
        {
            if (target is null) return;

            try
            {
                target.Dispatcher.BeginInvoke(function, priority).Wait();
            }
            catch (AggregateException aggEx)
            {
                if (Handle == AggregateExceptionHandle.MessageBox)
                {
                    ProcessAggregateException(aggEx);
                }
                else if (Handle == AggregateExceptionHandle.ThrowError)
                {
                    throw aggEx;
                }
            }
            catch (ObjectDisposedException dEx)
            {

            }
            catch (Exception ex)
            {
                if (Handle == AggregateExceptionHandle.MessageBox)
                {
                    ProcessRestException(ex);
                }
                else if (Handle == AggregateExceptionHandle.ThrowError)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Starts function on Task.Factory and returns that task, attaching a continuation that
        /// runs only if the task faults. If StartNew itself throws and Handle is not ThrowError,
        /// the method returns null, so callers must check for null before awaiting.
        /// </summary>
        public static Task<TResult> NormalTask<TResult>(this Control target, Func<TResult> function, AggregateExceptionHandle Handle = AggregateExceptionHandle.MessageBox)
        {
            Task<TResult> task = null;

            try
            {
                task = Task.Factory.StartNew(function);
            }
            catch (AggregateException aggEx)
            {
                if (Handle == AggregateExceptionHandle.MessageBox)
                {
                    ProcessAggregateException(aggEx);
                }
                else if (Handle == AggregateExceptionHandle.ThrowError)
                {
                    throw aggEx;
                }
            }
            catch (Exception ex)
            {
                if (Handle == AggregateExceptionHandle.MessageBox)
                {
                    ProcessRestException(ex);
                }
                else if (Handle == AggregateExceptionHandle.ThrowError)
                {
                    throw ex;
                }
            }

            if (task != null)
            {
                // The continuation is attached to task but is not the task returned, so a caller
                // awaiting the result still sees the original fault. With MessageBox, t.Exception
                // is reported. For every other Handle value it is rethrown inside the
                // continuation, which faults only that unreturned continuation task.
                task.ContinueWith(t =>
                {
                    if (Handle == AggregateExceptionHandle.MessageBox)
                    {
                        ProcessAggregateException(t.Exception);
                    }
                    else
                    {
                        throw t.Exception;
                    }
                },
                TaskContinuationOptions.OnlyOnFaulted);
            }
            // Example: function throws InvalidOperationException with Handle = MessageBox. The
            // task ends Faulted, the continuation passes the wrapping AggregateException to
            // ProcessAggregateException, and awaiting the returned task also throws the
            // InvalidOperationException.
            return task;
        }

        /// <summary>
        /// Action version of NormalTask. It returns null in the same way when the start fails, and
        /// it attaches the same fault-only continuation.
        /// </summary>
        public static Task NormalTask(this Control target, Action function, AggregateExceptionHandle Handle = AggregateExceptionHandle.MessageBox)
        {
            Task task = null;

            try
            {
                task = Task.Factory.StartNew(function);
            }
            catch (AggregateException aggEx)
            {
                if (Handle == AggregateExceptionHandle.MessageBox)
                {
                    ProcessAggregateException(aggEx);
                }
                else if (Handle == AggregateExceptionHandle.ThrowError)
                {
                    throw aggEx;
                }
            }
            catch (Exception ex)
            {
                if (Handle == AggregateExceptionHandle.MessageBox)
                {
                    ProcessRestException(ex);
                }
                else if (Handle == AggregateExceptionHandle.ThrowError)
                {
                    throw ex;
                }
            }

            if (task is not null)
            {
                task.ContinueWith(t =>
                {
                    if (Handle == AggregateExceptionHandle.MessageBox)
                    {
                        ProcessAggregateException(t.Exception);
                    }
                    else
                    {
                        throw t.Exception;
                    }
                },
                TaskContinuationOptions.OnlyOnFaulted);
            }
            return task;
        }

        /// <summary>
        /// Works like NormalTask but starts on the given factory, so that factory's scheduler,
        /// creation options and cancellation token apply instead of those of Task.Factory.
        /// </summary>
        public static Task TaskEx(this TaskFactory target, Action function, AggregateExceptionHandle Handle = AggregateExceptionHandle.MessageBox)
        {
            Task task = null;

            try
            {
                task = target.StartNew(function);
            }
            catch (AggregateException aggEx)
            {
                if (Handle == AggregateExceptionHandle.MessageBox)
                {
                    ProcessAggregateException(aggEx);
                }
                else if (Handle == AggregateExceptionHandle.ThrowError)
                {
                    throw aggEx;
                }
            }
            catch (Exception ex)
            {
                if (Handle == AggregateExceptionHandle.MessageBox)
                {
                    ProcessRestException(ex);
                }
                else if (Handle == AggregateExceptionHandle.ThrowError)
                {
                    throw ex;
                }
            }

            if (task is not null)
            {
                task.ContinueWith(t =>
                {
                    if (Handle == AggregateExceptionHandle.MessageBox)
                    {
                        ProcessAggregateException(t.Exception);
                    }
                    else
                    {
                        throw t.Exception;
                    }
                },
                TaskContinuationOptions.OnlyOnFaulted);
            }
            return task;
        }

        /// <summary>
        /// Result-returning TaskEx. The continuation's else branch has no ThrowError test, so it
        /// rethrows for every Handle value except MessageBox, while the catch blocks around
        /// StartNew rethrow only for ThrowError.
        /// </summary>
        public static Task<TResult> TaskEx<TResult>(this TaskFactory target, Func<TResult> function, AggregateExceptionHandle Handle = AggregateExceptionHandle.MessageBox)
        {
            Task<TResult> task = null;

            try
            {
                task = target.StartNew(function);
            }
            catch (AggregateException aggEx)
            {
                if (Handle == AggregateExceptionHandle.MessageBox)
                {
                    ProcessAggregateException(aggEx);
                }
                else if (Handle == AggregateExceptionHandle.ThrowError)
                {
                    throw aggEx;
                }
            }
            catch (Exception ex)
            {
                if (Handle == AggregateExceptionHandle.MessageBox)
                {
                    ProcessRestException(ex);
                }
                else if (Handle == AggregateExceptionHandle.ThrowError)
                {
                    throw ex;
                }
            }

            if (task != null)
            {
                task.ContinueWith(t =>
                {
                    if (Handle == AggregateExceptionHandle.MessageBox)
                    {
                        ProcessAggregateException(t.Exception);
                    }
                    else
                    {
                        throw t.Exception;
                    }
                },
                TaskContinuationOptions.OnlyOnFaulted);
            }
            return task;
        }

        /// <summary>
        /// Built from Left, Top, Width and Height, so the result is the control's bounds in its
        /// parent's client coordinates, not its own client area. A control at (10, 20) sized 100 by
        /// 50 gives (10, 20, 100, 50), whereas ClientRectangle would start at (0, 0) and leave out
        /// the borders.
        /// </summary>
        public static Rectangle ClietRectangleEx(this Control source)
        {
            return new Rectangle(source.Left, source.Top, source.Width, source.Height);
        }

        public static void SetEnable(this Control source, bool enable)
        {
            iasm.Convert.SetEnable(source, enable);
        }

        /// <summary>
        /// 컨트롤을 실제로 보여지는지에 대한 반환. Visible프로퍼티는 부모가 보여지는지와 상관없이 True를 반환함
        /// </summary>
        /// <param name="ctl"></param>
        /// <returns></returns>
        public static bool VisibleREAL(this Control ctl)
        {
            // Reads the control's own state flag by calling the non-public Control.GetState
            // through reflection and casting its result to bool. If no such method exists,
            // GetMethod returns null and this line throws NullReferenceException.
            return (bool)typeof(Control).GetMethod("GetState", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ctl, new object[] { 2 /*visibleがセットされているか*/ });
        }

        /// <summary>
        /// 컨트롤을 실제로 보여지는지에 대한 반환. Visible프로퍼티는 부모가 보여지는지와 상관없이 True를 반환함
        /// </summary>
        /// <param name="ctl"></param>
        /// <returns></returns>
        public static bool VisibleREAL(this ToolStripItem ctl)
        {
            // ToolStripItem exposes Available publicly, so no reflection is needed here.
            return ctl.Available;
        }

        public static void SetVisible(this Control source, bool visible)
        {
            iasm.Convert.SetVisible(source, visible);
        }

        public static void SetDataRow(this Control pctrl, DataRow drow)
        {
            iasm.Convert.SetDataRow(pctrl, drow);
        }

        public static System.Drawing.Image DrawToImage(this Control control)
        {
            return iasm.Picture.CaptureWindow(control);
        }

        /// <summary>
        /// MaxLevel defaults to 0 and is passed on unchanged, together with a fixed third argument
        /// of 1, to ControlFactory.CloneCtrl.
        /// </summary>
        public static Control CloneControl(this Control ctl, int MaxLevel = 0)
        {
            return sydetro.Base.Extension.ControlFactory.CloneCtrl(ctl, MaxLevel, 1);
        }

        #region/////////////////WPF///////////////////
        /// <summary>
        /// 지정된 이벤트 핸들러를 EventKeyField를 이용해 핸들러목록 가장 앞쪽에 추가합니다. 다른 핸들러보다 가장먼저 실행될 것 입니다.
        /// </summary>
        public static void AddEventHandlerAtFirst(this System.Windows.Window thisObject, string eventKeyFieldName, System.Delegate eventHandler)
        {
            // Example: "Click" or "click" both become the key field name "EVENT_CLICK", which is
            // looked up on the ancestor type named Form.
            string ss = eventKeyFieldName.ToUpper();
            AddEventHandlerAtFirst_Base(thisObject, "Form", "EVENT_" + ss, eventHandler);
        }

        public static void AddEventHandlerAtFirst(this FrameworkElement thisObject, string eventKeyFieldName, System.Delegate eventHandler)
        {
            // No upper-casing here: "Click" becomes "EventClick", looked up on the ancestor type
            // named Control, so the caller's casing must match the field exactly.
            AddEventHandlerAtFirst_Base(thisObject, "Control", "Event" + eventKeyFieldName/*이벤트필드*/, eventHandler);
        }
        #endregion/////////////////WPF///////////////////

        public static void AddEventHandlerAtFirst(this Form thisObject, string eventKeyFieldName, System.Delegate eventHandler)
        {
            // Upper-cased and prefixed, so "shown" and "Shown" both become "EVENT_SHOWN" on the
            // Form ancestor.
            string ss = eventKeyFieldName.ToUpper();
            AddEventHandlerAtFirst_Base(thisObject, "Form", "EVENT_" + ss, eventHandler);
        }

        public static void AddEventHandlerAtFirst(this Control thisObject, string eventKeyFieldName, System.Delegate eventHandler)
        {
            // Keeps the caller's casing: "MouseDown" becomes "EventMouseDown" on the Control
            // ancestor.
            AddEventHandlerAtFirst_Base(thisObject, "Control", "Event" + eventKeyFieldName/*이벤트필드*/, eventHandler);
        }

        /// <summary>
        /// Puts eventHandler at the head of the delegate chain stored under one event key in the
        /// component's protected Events list, so it runs before the handlers already attached. The
        /// public overloads only choose the ancestor type name and the key field name.
        /// </summary>
        private static void AddEventHandlerAtFirst_Base(this object thisObject, string baseTypeName, string eventPureFieldName, System.Delegate eventHandler)
        {
            System.Type type = thisObject.GetType();
            // Events is a protected property, so its getter is fetched by name as a non-public
            // instance method and invoked to obtain the EventHandlerList.
            MethodInfo method_eventList = type.GetMethod("get_Events", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Instance);
            System.ComponentModel.EventHandlerList eventList = method_eventList.Invoke(thisObject, null) as System.ComponentModel.EventHandlerList;

            string paramTypeName = baseTypeName; // "Form";
            System.Type oriType = type;
            // Walks up from the runtime type until a type's simple Name equals baseTypeName. The
            // object must have an ancestor with exactly that name: otherwise BaseType becomes null
            // and reading its Name throws.
            while (oriType.Name != paramTypeName)
            {
                oriType = oriType.BaseType!;
            }

            //이벤트핸들러 추가
            var eventFieldInfo = oriType.GetField(eventPureFieldName, BindingFlags.NonPublic | BindingFlags.Static); // EVENT_CLICK // EventClick
            // A missing key field is treated as a development error. Nothing is changed, and a
            // message box lists the type's non-public static field names so the right key can be
            // chosen.
            if (eventFieldInfo == null)
            {
                StringWriter sw = new StringWriter();
                FieldInfo[] fieldInfos = oriType.GetFields(BindingFlags.NonPublic | BindingFlags.Static);
                // A newline follows indexes 5, 10, 15 and so on, so the first row holds six names
                // (indexes 0 through 5) and each later row holds five.
                for (int i = 0; i < fieldInfos.Length; i++)
                {
                    FieldInfo fInfo = fieldInfos[i];
                    sw.Write(fInfo.Name + "   ");

                    if (i != 0 && i % 5 == 0)
                    {
                        sw.WriteLine();
                    }
                }
                System.Windows.Forms.MessageBox.Show("개발 오류 입니다.[" + oriType.Name + "형식]" + " EVENT_" + eventPureFieldName + "를 검색 할 수 없습니다" + "\r\n" + sw.ToString());
                return;
            }

            // The key field is static, so the instance passed to GetValue is ignored. The value
            // returned is the key object under which the list stores this event's handlers.
            var evt = eventFieldInfo.GetValue(thisObject);
            // The indexer returns the combined delegate for that key, or null when no handler is
            // attached yet.
            var srcDelegate = eventList[evt];

            // The re-add order depends on AddHandler combining new delegates after existing ones.
            // With A then B attached, remove A+B, add X, add A+B, and the chain runs X, A, B; a
            // second call with Y gives Y, X, A, B. With no prior handlers, the null removal and
            // re-add leave just X. eventHandler must have the same delegate type as the chain, or
            // combining throws ArgumentException.
            eventList.RemoveHandler(evt, srcDelegate);
            eventList.AddHandler(evt, eventHandler);//등록할 핸들러가 가장앞에 오게됨
            eventList.AddHandler(evt, srcDelegate);//원래 핸들러를 등록
        }

        /// <summary>
        /// Upper-cases the name like the Form overload of AddEventHandlerAtFirst, so "Click" clears
        /// the handlers stored under "EVENT_CLICK".
        /// </summary>
        public static void RemoveAllEvents(this Form thisObject, string eventKeyFieldName)
        {
            string ss = eventKeyFieldName.ToUpper();
            RemoveAllEvents_Base(thisObject, "Form", "EVENT_" + ss);
        }

        public static void RemoveAllEvents(this Control thisObject, string eventKeyFieldName)
        {
            RemoveAllEvents_Base(thisObject, "Control", "Event" + eventKeyFieldName/*이벤트필드*/);
        }

        /// <summary>
        /// Uses the same ancestor walk and key lookup as AddEventHandlerAtFirst_Base, with the same
        /// message box and early return when the key field is missing.
        /// </summary>
        private static void RemoveAllEvents_Base(this object thisObject, string baseTypeName, string eventPureFieldName)
        {
            System.Type type = thisObject.GetType();
            MethodInfo method_eventList = type.GetMethod("get_Events", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Instance);
            System.ComponentModel.EventHandlerList eventList = method_eventList.Invoke(thisObject, null) as System.ComponentModel.EventHandlerList;

            string paramTypeName = baseTypeName; // "Form";
            System.Type oriType = type;
            while (oriType.Name != paramTypeName)
            {
                oriType = oriType.BaseType!;
            }

            var eventFieldInfo = oriType.GetField(eventPureFieldName, BindingFlags.NonPublic | BindingFlags.Static); // EVENT_CLICK
            if (eventFieldInfo == null)
            {
                StringWriter sw = new StringWriter();
                FieldInfo[] fieldInfos = oriType.GetFields(BindingFlags.NonPublic | BindingFlags.Static);
                for (int i = 0; i < fieldInfos.Length; i++)
                {
                    FieldInfo fInfo = fieldInfos[i];
                    sw.Write(fInfo.Name + "   ");

                    if (i != 0 && i % 5 == 0)
                    {
                        sw.WriteLine();
                    }
                }
                System.Windows.Forms.MessageBox.Show("개발 오류 입니다.[" + oriType.Name + "형식]" + " EVENT_" + eventPureFieldName + "를 검색 할 수 없습니다" + "\r\n" + sw.ToString());
                return;
            }

            var evt = eventFieldInfo.GetValue(thisObject);
            var srcDelegate = eventList[evt];

            // Removing the whole combined delegate from itself leaves nothing under the key, so
            // every handler attached for that event is detached at once. With none attached, null
            // is removed and no handler changes.
            eventList.RemoveHandler(evt, srcDelegate);
        }

        /// <summary>
        /// Fires a click event to the specified control.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static bool PerformClickEx(this object item)
        {
            // Calls the non-public instance OnClick of the item's runtime type with
            // EventArgs.Empty and returns true only when that call completes. A null item gives
            // false.
            bool processed = false;
            if (item == null)
                return false;

            System.Type type = item.GetType();
            object[] parameters = new object[] { EventArgs.Empty };
            // GetMethod runs outside the try. A type with more than one non-public OnClick
            // overload therefore throws AmbiguousMatchException to the caller, while a missing
            // method (null) fails inside the try and yields false.
            MethodInfo method = type.GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            // Any failure here is swallowed, including an OnClick whose parameter EventArgs.Empty
            // cannot fill or an exception thrown by a click handler, so false does not say why the
            // call failed.
            try
            {
                method.Invoke(item, parameters);
                processed = true;
            }
            catch
            {
            }

            return processed;
        }

        public static void FireEvent(this object item/*이벤트 필드명컨트롤*/, string EventsName = "OnClick")
        {
            // Performs the same lookup for any non-public instance method name, defaulting to
            // OnClick, but with no try. A null item, a missing method or a failing handler all
            // throw, and MethodInfo.Invoke wraps a handler's exception in
            // TargetInvocationException.
            System.Type type = item.GetType();
            object[] parameters = new object[] { EventArgs.Empty };
            MethodInfo method = type.GetMethod(EventsName, BindingFlags.NonPublic | BindingFlags.Instance);
            method.Invoke(item, parameters);
        }

        public static void DoubleBuffered(this Control control, bool enable)
        {
            // DoubleBuffered is a protected Control property, so it is set through reflection,
            // which lets code outside the control's class turn double buffering on or off. If
            // GetProperty finds no such property it returns null, and the next line throws.
            System.Reflection.PropertyInfo doubleBufferPropertyInfo = control.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            doubleBufferPropertyInfo.SetValue(control, enable, null);
        }
    }
}
