// Stand-in for the runtime's COM-event step, which Mono on Linux lacks. On Windows, casting a
// COM object to an X_Event interface makes the runtime create the event provider that the
// interface's ComEventInterfaceAttribute names, with the COM object as its argument. Create
// does the same for a stand-in control.
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Stubs
{
    public static class ComEvents
    {
        public static TEvent Create<TEvent>(object control) where TEvent : class
        {
            ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(TEvent), typeof(ComEventInterfaceAttribute));
            try
            {
                return (TEvent)Activator.CreateInstance(attribute.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { control }, null);
            }
            catch (TargetInvocationException e)
            {
                // The provider's constructor threw: pass its own exception on.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
