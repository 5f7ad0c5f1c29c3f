/*
 * Declares the DocCodeAnalyzer component's dispatch source interface, a delegate per method, and
 * the event interface that ComEventInterfaceAttribute binds to __DocCodeAnalyzer_EventProvider.
 * Each event's add and remove on the provider forward to its add_ and remove_ method. Finalize
 * unadvises whatever sinks remain and releases the connection point under a lock on the provider.
 * FindMenuPopupAsked, FindSelectInCode and Highlight pass their values by reference, so what a
 * handler assigns is what the component reads back after the call.
 */
using System.Runtime.InteropServices;
using System.Threading;
namespace QuadaRo
{
	/// <summary>
	/// The source interface of the DocCodeAnalyzer component. The component calls its methods through
	/// IDispatch on every sink advised at its connection point, and reads back the by-ref arguments.
	/// </summary>
	[ComImport, Guid("A7BDAC63-530B-47D8-976D-B7A4E99C5604"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface __DocCodeAnalyzer
	{
		/// <summary>
		/// The component calls by dispatch id, not by name, so each id must stay the one the
		/// component uses, or its call lands on another method or on none.
		/// </summary>
		[DispId(1)]
		void FindMenuPopupAsked(ref float x, ref float y, ref bool menuIsVisible, ref int menuItemsCount, ref bool menuXml, ref string operationId);
		/// <summary>
		/// Typed object, so any value may arrive, and a handler may hand back a value of any type,
		/// such as a string in place of the item.
		/// </summary>
		[DispId(2)]
		void FindSelectInCode(ref object projectItem);
		/// <summary>
		/// This and the three parameterless methods below carry no arguments and only notify.
		/// </summary>
		[DispId(3)]
		void NewFindCA();
		[DispId(4)]
		void Refresh();
		[DispId(5)]
		void CollapseAll();
		[DispId(6)]
		void ExpandAll();
		[DispId(7)]
		void Highlight(ref bool find_it);
		[DispId(8)]
		void ClearAll();
	}
	/// <summary>
	/// Handlers of this type get all six values by reference; in the tests a handler negates x and
	/// sets the count to 9, and the component sees those values after the call.
	/// </summary>
	public delegate void __DocCodeAnalyzer_FindMenuPopupAskedEventHandler(ref float x, ref float y, ref bool menuIsVisible, ref int menuItemsCount, ref bool menuXml, ref string operationId);
	public delegate void __DocCodeAnalyzer_FindSelectInCodeEventHandler(ref object projectItem);
	public delegate void __DocCodeAnalyzer_NewFindCAEventHandler();
	public delegate void __DocCodeAnalyzer_RefreshEventHandler();
	public delegate void __DocCodeAnalyzer_CollapseAllEventHandler();
	public delegate void __DocCodeAnalyzer_ExpandAllEventHandler();
	public delegate void __DocCodeAnalyzer_HighlightEventHandler(ref bool find_it);
	public delegate void __DocCodeAnalyzer_ClearAllEventHandler();
	/// <summary>
	/// The events of the DocCodeAnalyzer component. Adding a handler to one of them on the component
	/// object connects it through __DocCodeAnalyzer_EventProvider.
	/// </summary>
	[ComEventInterface(typeof(__DocCodeAnalyzer), typeof(__DocCodeAnalyzer_EventProvider))]
	public interface __DocCodeAnalyzer_Event
	{
		event __DocCodeAnalyzer_FindMenuPopupAskedEventHandler FindMenuPopupAsked;
		event __DocCodeAnalyzer_FindSelectInCodeEventHandler FindSelectInCode;
		event __DocCodeAnalyzer_NewFindCAEventHandler NewFindCA;
		event __DocCodeAnalyzer_RefreshEventHandler Refresh;
		event __DocCodeAnalyzer_CollapseAllEventHandler CollapseAll;
		event __DocCodeAnalyzer_ExpandAllEventHandler ExpandAll;
		event __DocCodeAnalyzer_HighlightEventHandler Highlight;
		event __DocCodeAnalyzer_ClearAllEventHandler ClearAll;
	}
	internal sealed partial class __DocCodeAnalyzer_EventProvider
	{
		/// <summary>
		/// Each add connects a sink of its own, so the same handler added twice is called twice and
		/// needs two removes, as the tests assert.
		/// </summary>
		event __DocCodeAnalyzer_FindMenuPopupAskedEventHandler __DocCodeAnalyzer_Event.FindMenuPopupAsked
		{
			add
			{
				this.add_FindMenuPopupAsked(value);
			}
			remove
			{
				// Removing a handler that was never added leaves the connections as they are, and
				// removing the last one releases the point.
				this.remove_FindMenuPopupAsked(value);
			}
		}
		event __DocCodeAnalyzer_FindSelectInCodeEventHandler __DocCodeAnalyzer_Event.FindSelectInCode
		{
			add
			{
				this.add_FindSelectInCode(value);
			}
			remove
			{
				this.remove_FindSelectInCode(value);
			}
		}
		event __DocCodeAnalyzer_NewFindCAEventHandler __DocCodeAnalyzer_Event.NewFindCA
		{
			add
			{
				this.add_NewFindCA(value);
			}
			remove
			{
				this.remove_NewFindCA(value);
			}
		}
		event __DocCodeAnalyzer_RefreshEventHandler __DocCodeAnalyzer_Event.Refresh
		{
			add
			{
				this.add_Refresh(value);
			}
			remove
			{
				this.remove_Refresh(value);
			}
		}
		event __DocCodeAnalyzer_CollapseAllEventHandler __DocCodeAnalyzer_Event.CollapseAll
		{
			add
			{
				this.add_CollapseAll(value);
			}
			remove
			{
				this.remove_CollapseAll(value);
			}
		}
		event __DocCodeAnalyzer_ExpandAllEventHandler __DocCodeAnalyzer_Event.ExpandAll
		{
			add
			{
				this.add_ExpandAll(value);
			}
			remove
			{
				this.remove_ExpandAll(value);
			}
		}
		event __DocCodeAnalyzer_HighlightEventHandler __DocCodeAnalyzer_Event.Highlight
		{
			add
			{
				this.add_Highlight(value);
			}
			remove
			{
				this.remove_Highlight(value);
			}
		}
		event __DocCodeAnalyzer_ClearAllEventHandler __DocCodeAnalyzer_Event.ClearAll
		{
			add
			{
				this.add_ClearAll(value);
			}
			remove
			{
				this.remove_ClearAll(value);
			}
		}
		/// <summary>
		/// Dispose calls this. Every sink still in the list is unadvised and the connection point is
		/// released, as the last remove leaves it, so a later add looks the point up again.
		/// </summary>
		public void Finalize()
		{
			// Monitor.Enter sets lockTaken only once the lock is held, so the finally block exits
			// only a lock it owns.
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				// Null when nothing is connected or Dispose already ran, so a second call does
				// nothing.
				if (this.m_ConnectionPoint != null)
				{
					foreach (__DocCodeAnalyzer_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
					{
						this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					}
					// Releases the runtime wrapper of the point that the component's
					// FindConnectionPoint handed out.
					Marshal.ReleaseComObject(this.m_ConnectionPoint);
					// Clearing both fields makes the next add look the point up again and start an
					// empty sink list; the tests see this as the look-up count rising to two.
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
