/*
 * Connects .NET delegates to the eight COM events of the __DocCodeAnalyzer source interface, using
 * the same scheme as the __CCodeAnalyzer provider. Every add_ method creates a fresh sink helper,
 * advises it on the source's connection point, stores the handler in exactly one of the helper's
 * delegate slots, and appends the helper to a shared list. Because each helper implements the
 * whole interface, it receives every event but forwards only the one whose slot is set. Several
 * sink methods take ref parameters, so values a handler writes go back to the COM caller. Each
 * remove_ method unadvises the first helper whose slot for that event equals the handler. When the
 * list empties, the connection point is released, and the next add looks it up again. All add and
 * remove calls lock on the provider instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
namespace QuadaRo
{
	/// <summary>
	/// FHidden marks the type as hidden in type-library browsers, and ClassInterfaceType.None
	/// exposes only the __DocCodeAnalyzer interface it implements.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
	public sealed class __DocCodeAnalyzer_SinkHelper : __DocCodeAnalyzer
	{
		/// <summary>
		/// Each of these eight slots belongs to one event. The add_ methods set one slot per helper
		/// and leave the other seven null.
		/// </summary>
		public __DocCodeAnalyzer_FindMenuPopupAskedEventHandler m_FindMenuPopupAskedDelegate;
		public __DocCodeAnalyzer_FindSelectInCodeEventHandler m_FindSelectInCodeDelegate;
		public __DocCodeAnalyzer_NewFindCAEventHandler m_NewFindCADelegate;
		public __DocCodeAnalyzer_RefreshEventHandler m_RefreshDelegate;
		public __DocCodeAnalyzer_CollapseAllEventHandler m_CollapseAllDelegate;
		public __DocCodeAnalyzer_ExpandAllEventHandler m_ExpandAllDelegate;
		public __DocCodeAnalyzer_HighlightEventHandler m_HighlightDelegate;
		public __DocCodeAnalyzer_ClearAllEventHandler m_ClearAllDelegate;
		/// <summary>
		/// Written by IConnectionPoint.Advise and passed back to Unadvise when this helper's
		/// handler is removed.
		/// </summary>
		public int m_dwCookie;
		/// <summary>
		/// All six arguments are passed by ref, so whatever the handler assigns, such as a new
		/// operationId, is returned to the COM caller. When the slot is null, the values return
		/// unchanged.
		/// </summary>
		public void FindMenuPopupAsked(ref float x, ref float y, ref bool menuIsVisible, ref int menuItemsCount, ref bool menuXml, ref string operationId)
		{
			if (this.m_FindMenuPopupAskedDelegate != null)
			{
				this.m_FindMenuPopupAskedDelegate(ref x, ref y, ref menuIsVisible, ref menuItemsCount, ref menuXml, ref operationId);
			}
		}
		/// <summary>
		/// projectItem is typed as object and passed by ref, so a handler may replace the item seen
		/// by the caller.
		/// </summary>
		public void FindSelectInCode(ref object projectItem)
		{
			if (this.m_FindSelectInCodeDelegate != null)
			{
				this.m_FindSelectInCodeDelegate(ref projectItem);
			}
		}
		/// <summary>
		/// Parameterless events like this one, and Refresh, CollapseAll, ExpandAll and ClearAll,
		/// just invoke their slot when it is set.
		/// </summary>
		public void NewFindCA()
		{
			if (this.m_NewFindCADelegate != null)
			{
				this.m_NewFindCADelegate();
			}
		}
		public void Refresh()
		{
			if (this.m_RefreshDelegate != null)
			{
				this.m_RefreshDelegate();
			}
		}
		public void CollapseAll()
		{
			if (this.m_CollapseAllDelegate != null)
			{
				this.m_CollapseAllDelegate();
			}
		}
		public void ExpandAll()
		{
			if (this.m_ExpandAllDelegate != null)
			{
				this.m_ExpandAllDelegate();
			}
		}
		/// <summary>
		/// find_it is passed by ref, so a handler can set it and the COM caller reads the new
		/// value. With no handler, the caller's value comes back unchanged.
		/// </summary>
		public void Highlight(ref bool find_it)
		{
			if (this.m_HighlightDelegate != null)
			{
				this.m_HighlightDelegate(ref find_it);
			}
		}
		public void ClearAll()
		{
			if (this.m_ClearAllDelegate != null)
			{
				this.m_ClearAllDelegate();
			}
		}
		/// <summary>
		/// Internal constructor that leaves every slot null and the cookie at 0 until the owning
		/// add_ method advises the helper.
		/// </summary>
		internal __DocCodeAnalyzer_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_FindMenuPopupAskedDelegate = null;
			this.m_FindSelectInCodeDelegate = null;
			this.m_NewFindCADelegate = null;
			this.m_RefreshDelegate = null;
			this.m_CollapseAllDelegate = null;
			this.m_ExpandAllDelegate = null;
			this.m_HighlightDelegate = null;
			this.m_ClearAllDelegate = null;
		}
	}
	internal sealed partial class __DocCodeAnalyzer_EventProvider : __DocCodeAnalyzer_Event, IDisposable
	{
		/// <summary>
		/// Weak reference to the event source. Init depends on Target still being alive, since it
		/// casts Target and calls FindConnectionPoint on it.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;
		/// <summary>
		/// Shared by all eight event kinds and kept in add order. It is null when nothing is
		/// subscribed, which the remove_ methods check first.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Only one connection point serves all eight events. It is null when no helper is advised,
		/// which is the cue for the add_ methods to call Init.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Finds the connection point for the __DocCodeAnalyzer GUID and creates the helper list.
		/// It always runs with the lock held, from an add_ method.
		/// </summary>
		private void Init()
		{
			Guid guid = typeof(__DocCodeAnalyzer).GUID;
			((IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out this.m_ConnectionPoint);
			this.m_aEventSinkHelpers = new ArrayList();
		}
		/// <summary>
		/// Each call advises a new helper, so adding the same handler twice yields two helpers and
		/// two calls per event.
		/// </summary>
		public void add_FindMenuPopupAsked(__DocCodeAnalyzer_FindMenuPopupAskedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				// Locks on the provider itself, so all sixteen add and remove methods are
				// serialized against each other.
				Monitor.Enter(this, ref lockTaken);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				__DocCodeAnalyzer_SinkHelper sinkHelper = new __DocCodeAnalyzer_SinkHelper();
				// Advise comes before the slot is filled. An event raised in that gap reaches a
				// null slot and is ignored.
				this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
				sinkHelper.m_FindMenuPopupAskedDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Searches the whole shared list but compares only the FindMenuPopupAsked slot, so helpers
		/// for other events are skipped.
		/// </summary>
		public void remove_FindMenuPopupAsked(__DocCodeAnalyzer_FindMenuPopupAskedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_aEventSinkHelpers != null)
				{
					// count holds the size before removal. Because the loop breaks right after
					// RemoveAt, the stale count is never used to index the list.
					int count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							__DocCodeAnalyzer_SinkHelper sinkHelper = (__DocCodeAnalyzer_SinkHelper)this.m_aEventSinkHelpers[index];
							// Delegate Equals compares target and method, so a handler built from
							// the same method on the same object matches even if it is a different
							// delegate instance.
							if (sinkHelper.m_FindMenuPopupAskedDelegate != null && sinkHelper.m_FindMenuPopupAskedDelegate.Equals(handler))
							{
								this.m_aEventSinkHelpers.RemoveAt(index);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// This is true only when the removed helper was the last one. For
								// example, with three helpers subscribed across different events,
								// the connection point is released only by whichever remove runs
								// when count is 1.
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
						}
						while (index < count);
					}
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
		/// <summary>
		/// Same steps as add_FindMenuPopupAsked, filling the FindSelectInCode slot.
		/// </summary>
		public void add_FindSelectInCode(__DocCodeAnalyzer_FindSelectInCodeEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				__DocCodeAnalyzer_SinkHelper sinkHelper = new __DocCodeAnalyzer_SinkHelper();
				this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
				sinkHelper.m_FindSelectInCodeDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Removes the first helper whose FindSelectInCode slot equals handler. A handler that is
		/// not found leaves the list and the connection point unchanged.
		/// </summary>
		public void remove_FindSelectInCode(__DocCodeAnalyzer_FindSelectInCodeEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							__DocCodeAnalyzer_SinkHelper sinkHelper = (__DocCodeAnalyzer_SinkHelper)this.m_aEventSinkHelpers[index];
							if (sinkHelper.m_FindSelectInCodeDelegate != null && sinkHelper.m_FindSelectInCodeDelegate.Equals(handler))
							{
								this.m_aEventSinkHelpers.RemoveAt(index);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
						}
						while (index < count);
					}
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
		/// <summary>
		/// Creates and advises a helper whose only set slot is NewFindCA.
		/// </summary>
		public void add_NewFindCA(__DocCodeAnalyzer_NewFindCAEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				__DocCodeAnalyzer_SinkHelper sinkHelper = new __DocCodeAnalyzer_SinkHelper();
				this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
				sinkHelper.m_NewFindCADelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Same search and last-helper release, keyed on the NewFindCA slot.
		/// </summary>
		public void remove_NewFindCA(__DocCodeAnalyzer_NewFindCAEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							__DocCodeAnalyzer_SinkHelper sinkHelper = (__DocCodeAnalyzer_SinkHelper)this.m_aEventSinkHelpers[index];
							if (sinkHelper.m_NewFindCADelegate != null && sinkHelper.m_NewFindCADelegate.Equals(handler))
							{
								this.m_aEventSinkHelpers.RemoveAt(index);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
						}
						while (index < count);
					}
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
		/// <summary>
		/// Creates and advises a helper whose only set slot is Refresh.
		/// </summary>
		public void add_Refresh(__DocCodeAnalyzer_RefreshEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				__DocCodeAnalyzer_SinkHelper sinkHelper = new __DocCodeAnalyzer_SinkHelper();
				this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
				sinkHelper.m_RefreshDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Removing a Refresh handler can also release the connection point used by every other
		/// event, if this helper was the last in the list.
		/// </summary>
		public void remove_Refresh(__DocCodeAnalyzer_RefreshEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							__DocCodeAnalyzer_SinkHelper sinkHelper = (__DocCodeAnalyzer_SinkHelper)this.m_aEventSinkHelpers[index];
							if (sinkHelper.m_RefreshDelegate != null && sinkHelper.m_RefreshDelegate.Equals(handler))
							{
								this.m_aEventSinkHelpers.RemoveAt(index);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
						}
						while (index < count);
					}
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
		/// <summary>
		/// Creates and advises a helper whose only set slot is CollapseAll.
		/// </summary>
		public void add_CollapseAll(__DocCodeAnalyzer_CollapseAllEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				__DocCodeAnalyzer_SinkHelper sinkHelper = new __DocCodeAnalyzer_SinkHelper();
				this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
				sinkHelper.m_CollapseAllDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Keyed on the CollapseAll slot; the rest follows remove_FindMenuPopupAsked.
		/// </summary>
		public void remove_CollapseAll(__DocCodeAnalyzer_CollapseAllEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							__DocCodeAnalyzer_SinkHelper sinkHelper = (__DocCodeAnalyzer_SinkHelper)this.m_aEventSinkHelpers[index];
							if (sinkHelper.m_CollapseAllDelegate != null && sinkHelper.m_CollapseAllDelegate.Equals(handler))
							{
								this.m_aEventSinkHelpers.RemoveAt(index);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
						}
						while (index < count);
					}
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
		/// <summary>
		/// Creates and advises a helper whose only set slot is ExpandAll.
		/// </summary>
		public void add_ExpandAll(__DocCodeAnalyzer_ExpandAllEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				__DocCodeAnalyzer_SinkHelper sinkHelper = new __DocCodeAnalyzer_SinkHelper();
				this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
				sinkHelper.m_ExpandAllDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Keyed on the ExpandAll slot; only the first equal helper is unadvised.
		/// </summary>
		public void remove_ExpandAll(__DocCodeAnalyzer_ExpandAllEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							__DocCodeAnalyzer_SinkHelper sinkHelper = (__DocCodeAnalyzer_SinkHelper)this.m_aEventSinkHelpers[index];
							if (sinkHelper.m_ExpandAllDelegate != null && sinkHelper.m_ExpandAllDelegate.Equals(handler))
							{
								this.m_aEventSinkHelpers.RemoveAt(index);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
						}
						while (index < count);
					}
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
		/// <summary>
		/// Creates and advises a helper whose only set slot is Highlight. Several Highlight
		/// handlers each get their own helper, and each one can write find_it.
		/// </summary>
		public void add_Highlight(__DocCodeAnalyzer_HighlightEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				__DocCodeAnalyzer_SinkHelper sinkHelper = new __DocCodeAnalyzer_SinkHelper();
				this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
				sinkHelper.m_HighlightDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Keyed on the Highlight slot; the search stops after the first match.
		/// </summary>
		public void remove_Highlight(__DocCodeAnalyzer_HighlightEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							__DocCodeAnalyzer_SinkHelper sinkHelper = (__DocCodeAnalyzer_SinkHelper)this.m_aEventSinkHelpers[index];
							if (sinkHelper.m_HighlightDelegate != null && sinkHelper.m_HighlightDelegate.Equals(handler))
							{
								this.m_aEventSinkHelpers.RemoveAt(index);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
						}
						while (index < count);
					}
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
		/// <summary>
		/// Creates and advises a helper whose only set slot is ClearAll.
		/// </summary>
		public void add_ClearAll(__DocCodeAnalyzer_ClearAllEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				__DocCodeAnalyzer_SinkHelper sinkHelper = new __DocCodeAnalyzer_SinkHelper();
				this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
				sinkHelper.m_ClearAllDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Keyed on the ClearAll slot. Calling it when the list is null, before any add or after
		/// the last remove, does nothing.
		/// </summary>
		public void remove_ClearAll(__DocCodeAnalyzer_ClearAllEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							__DocCodeAnalyzer_SinkHelper sinkHelper = (__DocCodeAnalyzer_SinkHelper)this.m_aEventSinkHelpers[index];
							if (sinkHelper.m_ClearAllDelegate != null && sinkHelper.m_ClearAllDelegate.Equals(handler))
							{
								this.m_aEventSinkHelpers.RemoveAt(index);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// count is the pre-removal size, so a value of 1 means the list
								// just became empty. The connection point's COM reference is then
								// released, and the next add finds it again through Init.
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
						}
						while (index < count);
					}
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
		/// <summary>
		/// The cast fails at construction for an object lacking IConnectionPointContainer. A short
		/// weak reference is used, so Target becomes null once the object is collected.
		/// </summary>
		public __DocCodeAnalyzer_EventProvider(object obj)
		{
			this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)obj, false);
		}
		/// <summary>
		/// Runs Finalize now, then tells the GC to skip finalization so that cleanup does not run
		/// twice.
		/// </summary>
		public void Dispose()
		{
			this.Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
