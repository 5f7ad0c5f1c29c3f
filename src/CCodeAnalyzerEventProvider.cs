/*
 * Connects .NET delegates to the COM events of the __CCodeAnalyzer source interface. Each handler
 * passed to an add_ method gets its own sink helper. The helper is registered on the source's
 * connection point with Advise and kept in a list along with the cookie Advise returned. When the
 * COM source calls a sink method, the helper forwards the call to its one stored delegate, if that
 * delegate is set. A remove_ method finds the first helper holding an equal delegate, unregisters
 * its cookie, and releases the connection point once the last helper is gone, so the next add
 * looks it up again. All add and remove calls lock on the provider instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
namespace QuadaRo
{
	/// <summary>
	/// ClassInterfaceType.None exposes only the implemented __CCodeAnalyzer interface to COM, and
	/// FHidden marks the type as hidden in type-library browsers.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class __CCodeAnalyzer_SinkHelper : __CCodeAnalyzer
	{
		/// <summary>
		/// The add_ methods set exactly one of these three delegates on each new helper, so the
		/// other two stay null and their sink methods do nothing for that helper.
		/// </summary>
		public __CCodeAnalyzer_MenuPopupAskedEventHandler m_MenuPopupAskedDelegate;
		public __CCodeAnalyzer_OperationAskedEventHandler m_OperationAskedDelegate;
		public __CCodeAnalyzer_BrowseInCodeAskedEventHandler m_BrowseInCodeAskedDelegate;
		/// <summary>
		/// Filled by IConnectionPoint.Advise for this helper; the remove_ methods pass it to
		/// Unadvise to end just this one subscription.
		/// </summary>
		public int m_dwCookie;
		/// <summary>
		/// Called by the COM source. Every advised helper receives each event, but only the helper
		/// created by add_MenuPopupAsked has this delegate set, so the others drop the call.
		/// </summary>
		public void MenuPopupAsked(float x, float y, bool popupOverMenu, bool popupMenuIsXml, int popupMenuItemsCount, bool popupCurrentItemHasChildren, bool popupCurrentItemIsOnlyComment, string operationId)
		{
			if (this.m_MenuPopupAskedDelegate != null)
			{
				this.m_MenuPopupAskedDelegate(x, y, popupOverMenu, popupMenuIsXml, popupMenuItemsCount, popupCurrentItemHasChildren, popupCurrentItemIsOnlyComment, operationId);
			}
		}
		public void OperationAsked(short what, string nav)
		{
			if (this.m_OperationAskedDelegate != null)
			{
				this.m_OperationAskedDelegate(what, nav);
			}
		}
		public void BrowseInCodeAsked(EnvDTE.ProjectItem projectItem, int codenameLine, int codenameColumn)
		{
			if (this.m_BrowseInCodeAskedDelegate != null)
			{
				this.m_BrowseInCodeAskedDelegate(projectItem, codenameLine, codenameColumn);
			}
		}
		/// <summary>
		/// Internal, so outside this assembly only the provider's add_ methods create helpers. The
		/// cookie stays 0 until Advise writes the real value.
		/// </summary>
		internal __CCodeAnalyzer_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_MenuPopupAskedDelegate = null;
			this.m_OperationAskedDelegate = null;
			this.m_BrowseInCodeAskedDelegate = null;
		}
	}
	internal sealed partial class __CCodeAnalyzer_EventProvider : __CCodeAnalyzer_Event, IDisposable
	{
		/// <summary>
		/// Weak, so the provider does not keep the COM event source alive. Init reads Target, which
		/// becomes null once the source has been collected.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;
		/// <summary>
		/// Holds one helper per added handler, in add order. It is null until the first add and
		/// again after the last remove, and the remove_ methods test it to see whether anything is
		/// subscribed.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null before the first add and after the last remove; the add_ methods test this field to
		/// decide whether Init must run first.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Looks up the connection point for the __CCodeAnalyzer interface by its GUID and starts
		/// an empty helper list. It runs under the lock, on the first add or on the first add after
		/// every handler was removed.
		/// </summary>
		private void Init()
		{
			Guid guid = typeof(__CCodeAnalyzer).GUID;
			((IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out this.m_ConnectionPoint);
			this.m_aEventSinkHelpers = new ArrayList();
		}
		/// <summary>
		/// The helper is advised before its delegate is assigned, so an event arriving in between
		/// reaches a null delegate and is dropped. If Advise throws, the helper is never added to
		/// the list.
		/// </summary>
		public void add_MenuPopupAsked(__CCodeAnalyzer_MenuPopupAskedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				// With the lockTaken overload, the finally block releases the monitor only when
				// Enter actually acquired it, even if an exception interrupts Enter.
				Monitor.Enter(this, ref lockTaken);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				__CCodeAnalyzer_SinkHelper sinkHelper = new __CCodeAnalyzer_SinkHelper();
				this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
				sinkHelper.m_MenuPopupAskedDelegate = handler;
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
		/// Removes only the first helper whose delegate equals handler, so a handler added twice
		/// needs two removes. A handler that was never added, or a call when nothing is subscribed,
		/// changes nothing.
		/// </summary>
		public void remove_MenuPopupAsked(__CCodeAnalyzer_MenuPopupAskedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_aEventSinkHelpers != null)
				{
					// count is read once, before any RemoveAt. The break right after a removal
					// keeps the loop from indexing past the shortened list.
					int count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							__CCodeAnalyzer_SinkHelper sinkHelper = (__CCodeAnalyzer_SinkHelper)this.m_aEventSinkHelpers[index];
							if (sinkHelper.m_MenuPopupAskedDelegate != null && sinkHelper.m_MenuPopupAskedDelegate.Equals(handler))
							{
								this.m_aEventSinkHelpers.RemoveAt(index);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// count is the size before removal, so count <= 1 means the list
								// is now empty. With two helpers, the first remove sees count 2
								// and keeps the connection point. The second sees count 1,
								// releases the COM reference and nulls both fields, so the next
								// add runs Init again.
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
		/// Same steps as add_MenuPopupAsked, except the handler goes into the helper's
		/// OperationAsked slot.
		/// </summary>
		public void add_OperationAsked(__CCodeAnalyzer_OperationAskedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				__CCodeAnalyzer_SinkHelper sinkHelper = new __CCodeAnalyzer_SinkHelper();
				this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
				sinkHelper.m_OperationAskedDelegate = handler;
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
		/// Matches only on m_OperationAskedDelegate, so handlers for the other two events are never
		/// removed here, even when they are equal delegates.
		/// </summary>
		public void remove_OperationAsked(__CCodeAnalyzer_OperationAskedEventHandler handler)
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
							__CCodeAnalyzer_SinkHelper sinkHelper = (__CCodeAnalyzer_SinkHelper)this.m_aEventSinkHelpers[index];
							if (sinkHelper.m_OperationAskedDelegate != null && sinkHelper.m_OperationAskedDelegate.Equals(handler))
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
		/// Same steps as the other add_ methods, storing the handler in the BrowseInCode slot.
		/// </summary>
		public void add_BrowseInCodeAsked(__CCodeAnalyzer_BrowseInCodeAskedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				__CCodeAnalyzer_SinkHelper sinkHelper = new __CCodeAnalyzer_SinkHelper();
				this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
				sinkHelper.m_BrowseInCodeAskedDelegate = handler;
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
		/// Same search, unadvise and last-helper release as remove_MenuPopupAsked, keyed on
		/// m_BrowseInCodeAskedDelegate.
		/// </summary>
		public void remove_BrowseInCodeAsked(__CCodeAnalyzer_BrowseInCodeAskedEventHandler handler)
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
							__CCodeAnalyzer_SinkHelper sinkHelper = (__CCodeAnalyzer_SinkHelper)this.m_aEventSinkHelpers[index];
							if (sinkHelper.m_BrowseInCodeAskedDelegate != null && sinkHelper.m_BrowseInCodeAskedDelegate.Equals(handler))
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
		/// Casts obj to IConnectionPointContainer at once, so an object without that interface
		/// fails here rather than on the first add. The false argument makes a short weak
		/// reference.
		/// </summary>
		public __CCodeAnalyzer_EventProvider(object obj)
		{
			this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)obj, false);
		}
		/// <summary>
		/// Calls Finalize directly, then suppresses finalization so it does not run a second time
		/// when the object is collected.
		/// </summary>
		public void Dispose()
		{
			this.Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
