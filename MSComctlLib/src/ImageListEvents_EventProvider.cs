namespace MSComctlLib
{
  using System;
  using System.Collections;
  using System.Runtime.InteropServices;

  [ClassInterface(ClassInterfaceType.None)]
  internal sealed class ImageListEvents_SinkHelper
  {
    /// <summary>
    /// Cookie returned by Advise. It stays 0 until the helper is subscribed, and it is the only
    /// handle Unadvise accepts later.
    /// </summary>
    public int m_dwCookie = 0;
    internal ImageListEvents_SinkHelper()
    {
    }
  }

  internal sealed partial class ImageListEvents_EventProvider : IDisposable
  {
    private UCOMIConnectionPointContainer m_ConnectionPointContainer;
    private ArrayList m_aEventSinkHelpers;
    private UCOMIConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Finds the connection point for the event interface with the GUID below, then starts an empty
    /// sink list.
    /// </summary>
    private void Init()
    {
      UCOMIConnectionPoint pCP = null;
      Guid uuid = new Guid(new byte[16]
      {
        (byte) 34,
        (byte) 127,
        (byte) 36,
        (byte) 44,
        (byte) 145,
        (byte) 133,
        (byte) 209,
        (byte) 17,
        (byte) 177,
        (byte) 106,
        (byte) 0,
        (byte) 192,
        (byte) 240,
        (byte) 40,
        (byte) 54,
        (byte) 40
      });
      this.m_ConnectionPointContainer.FindConnectionPoint(ref uuid, out pCP);
      this.m_ConnectionPoint = pCP;
      this.m_aEventSinkHelpers = new ArrayList();
    }

    public ImageListEvents_EventProvider(object container)
    {
      this.m_ConnectionPointContainer = (UCOMIConnectionPointContainer) container;
    }

    public void Dispose()
    {
      typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
      GC.SuppressFinalize(this);
    }
  }
}
