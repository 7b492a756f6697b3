/*
 * Holds the connection-point setup for the image list event interface. The constructor stores the
 * container, Init looks up the connection point by interface GUID and starts an empty helper list,
 * and Dispose runs Finalize reflectively and then suppresses finalization.
 */
namespace MSComctlLib
{
  using System;
  using System.Collections;
  using System.Runtime.InteropServices;

  [ClassInterface(ClassInterfaceType.None)]
  internal sealed class ImageListEvents_SinkHelper
  {
    /// <summary>
    /// Advise cookie for this sink; 0 until a subscription records the value returned by the
    /// connection point.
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

    private void Init()
    {
      UCOMIConnectionPoint pCP = null;
      Guid uuid = new Guid(new byte[16]
      {
        34,
        127,
        36,
        44,
        145,
        133,
        209,
        17,
        177,
        106,
        0,
        192,
        240,
        40,
        54,
        40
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
