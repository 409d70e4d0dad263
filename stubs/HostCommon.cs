// Stand-in for the host visualization program's common libraries: the STA re-dispatch of automation
// calls, the automation scope flag, the rectangle and enum types of the automation interfaces, the
// CLR event interface attribute and the two Win32 calls the adapters make (here on Windows Forms).
using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace torneTec.Common.Automation
{
    /// <summary>Runs automation calls that arrive off an STA thread on an STA thread.</summary>
    public class STAInvoker
    {
        public delegate T STACallWrapper<T>();
        public delegate void STACallWrapperVoid<T>(T value);
        public delegate void STACallWrapperVoid();

        public bool InvokeRequired
        {
            get { return Thread.CurrentThread.GetApartmentState() != ApartmentState.STA; }
        }

        public T Call<T>(STACallWrapper<T> call)
        {
            T result = default(T);
            Call(() => { result = call(); });
            return result;
        }

        public void Call<T>(STACallWrapperVoid<T> call, T value)
        {
            Call(() => call(value));
        }

        /// <summary>Runs the call on a new STA thread, waits for it and rethrows its exception.</summary>
        public void Call(STACallWrapperVoid call)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try { call(); }
                catch (Exception e) { error = e; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }
    }

    /// <summary>Marks the current thread as running an automation call for the scope of a using block.</summary>
    public sealed class AutomationFlag : IDisposable
    {
        [ThreadStatic]
        private static bool isSet;
        private readonly bool previous;

        public AutomationFlag(bool value)
        {
            previous = isSet;
            isSet = value;
        }

        public void Dispose()
        {
            isSet = previous;
        }
    }

    public interface IRectangle
    {
        int Left { get; }
        int Top { get; }
        int Width { get; }
        int Height { get; }
    }

    [Serializable]
    public class ViRectangle : IRectangle
    {
        public ViRectangle(int left, int top, int width, int height)
        {
            Left = left;
            Top = top;
            Width = width;
            Height = height;
        }

        public int Left { get; }
        public int Top { get; }
        public int Width { get; }
        public int Height { get; }
    }
}

namespace torneTec.Common.Automation.Enums
{
    public enum SelectionBorderStyle
    {
        Standard,
        Thick,
        None
    }
}

namespace torneTec.Common.Types.Automation.Events
{
    [AttributeUsage(AttributeTargets.Class)]
    public class CLRAutomationEventInterfaceAttribute : Attribute
    {
        public CLRAutomationEventInterfaceAttribute(Type eventInterface)
        {
            EventInterface = eventInterface;
        }

        public Type EventInterface { get; }
    }
}

namespace torneTec.Common.Interop
{
    public static class Win32Native
    {
        /// <summary>The two window calls, made on the Windows Forms control that owns the handle.</summary>
        public static class User32
        {
            public static bool ClientToScreen(IntPtr handle, ref Point point)
            {
                Control control = Control.FromHandle(handle);
                if (control == null)
                {
                    return false;
                }
                point = control.PointToScreen(point);
                return true;
            }

            /// <summary>Invalidates the whole client area; the rectangle pointer is not read.</summary>
            public static bool InvalidateRect(IntPtr handle, IntPtr rect, bool erase)
            {
                Control control = Control.FromHandle(handle);
                if (control == null)
                {
                    return false;
                }
                control.Invalidate();
                return true;
            }
        }
    }
}
