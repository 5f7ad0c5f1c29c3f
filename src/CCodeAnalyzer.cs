using System.Runtime.InteropServices;
using System.Threading;
namespace QuadaRo
{
	/// <summary>
	/// The source interface of the CCodeAnalyzer component. The component calls its methods through
	/// IDispatch on every sink advised at its connection point.
	/// </summary>
	[ComImport, Guid("12D792F3-05C0-4F28-9207-E73531ECAA0F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface __CCodeAnalyzer
	{
		[DispId(1)]
		void MenuPopupAsked(float x, float y, bool popupOverMenu, bool popupMenuIsXml, int popupMenuItemsCount, bool popupCurrentItemHasChildren, bool popupCurrentItemIsOnlyComment, string operationId);
		[DispId(2)]
		void OperationAsked(short what, string nav);
		[DispId(3)]
		void BrowseInCodeAsked(EnvDTE.ProjectItem projectItem, int codenameLine, int codenameColumn);
	}
	public delegate void __CCodeAnalyzer_MenuPopupAskedEventHandler(float x, float y, bool popupOverMenu, bool popupMenuIsXml, int popupMenuItemsCount, bool popupCurrentItemHasChildren, bool popupCurrentItemIsOnlyComment, string operationId);
	public delegate void __CCodeAnalyzer_OperationAskedEventHandler(short what, string nav);
	public delegate void __CCodeAnalyzer_BrowseInCodeAskedEventHandler(EnvDTE.ProjectItem projectItem, int codenameLine, int codenameColumn);
	/// <summary>
	/// The events of the CCodeAnalyzer component. Adding a handler to one of them on the component
	/// object connects it through __CCodeAnalyzer_EventProvider.
	/// </summary>
	[ComEventInterface(typeof(__CCodeAnalyzer), typeof(__CCodeAnalyzer_EventProvider))]
	public interface __CCodeAnalyzer_Event
	{
		event __CCodeAnalyzer_MenuPopupAskedEventHandler MenuPopupAsked;
		event __CCodeAnalyzer_OperationAskedEventHandler OperationAsked;
		event __CCodeAnalyzer_BrowseInCodeAskedEventHandler BrowseInCodeAsked;
	}
	internal sealed partial class __CCodeAnalyzer_EventProvider
	{
		event __CCodeAnalyzer_MenuPopupAskedEventHandler __CCodeAnalyzer_Event.MenuPopupAsked
		{
			add
			{
				this.add_MenuPopupAsked(value);
			}
			remove
			{
				this.remove_MenuPopupAsked(value);
			}
		}
		event __CCodeAnalyzer_OperationAskedEventHandler __CCodeAnalyzer_Event.OperationAsked
		{
			add
			{
				this.add_OperationAsked(value);
			}
			remove
			{
				this.remove_OperationAsked(value);
			}
		}
		event __CCodeAnalyzer_BrowseInCodeAskedEventHandler __CCodeAnalyzer_Event.BrowseInCodeAsked
		{
			add
			{
				this.add_BrowseInCodeAsked(value);
			}
			remove
			{
				this.remove_BrowseInCodeAsked(value);
			}
		}
		/// <summary>
		/// Dispose calls this. Every sink still in the list is unadvised and the connection point is
		/// released, as the last remove leaves it, so a later add looks the point up again.
		/// </summary>
		public void Finalize()
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_ConnectionPoint != null)
				{
					foreach (__CCodeAnalyzer_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
					{
						this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					}
					Marshal.ReleaseComObject(this.m_ConnectionPoint);
					this.m_ConnectionPoint = null;
					this.m_aEventSinkHelpers = null;
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
	}
}
