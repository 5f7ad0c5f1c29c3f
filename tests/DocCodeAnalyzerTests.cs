/*
 * Checks DocCodeAnalyzer's eight events through a ComponentStub: that by-ref values written by
 * handlers reach the component, that each sink answers only its own event, and how +=, -= and
 * Dispose change the connection and look-up counts. Each test gets a fresh component, provider and
 * heard list. Handlers record one line per call in heard, and the by-ref ones change their
 * arguments in fixed ways. Tests therefore assert both what was heard and the argument arrays
 * after a raise.
 */
using System;
using System.Collections.Generic;
using QuadaRo.Stubs;
using Xunit;
namespace QuadaRo.Tests
{
	public class DocCodeAnalyzerTests : IDisposable
	{
		/// <summary>
		/// These names are both the methods raised and the lines their handlers add, so heard can
		/// be compared with the array itself.
		/// </summary>
		private static readonly string[] Notifications = { "NewFindCA", "Refresh", "CollapseAll", "ExpandAll", "ClearAll" };
		private readonly ComponentStub component = new ComponentStub(typeof(__DocCodeAnalyzer));
		private readonly __DocCodeAnalyzer_Event events;
		private readonly List<string> heard = new List<string>();
		private readonly __DocCodeAnalyzer_FindMenuPopupAskedEventHandler findMenuPopupAsked;
		private readonly __DocCodeAnalyzer_FindSelectInCodeEventHandler findSelectInCode;
		private readonly __DocCodeAnalyzer_HighlightEventHandler highlight;
		private readonly __DocCodeAnalyzer_NewFindCAEventHandler newFindCA;
		private readonly __DocCodeAnalyzer_RefreshEventHandler refresh;
		private readonly __DocCodeAnalyzer_CollapseAllEventHandler collapseAll;
		private readonly __DocCodeAnalyzer_ExpandAllEventHandler expandAll;
		private readonly __DocCodeAnalyzer_ClearAllEventHandler clearAll;
		public DocCodeAnalyzerTests()
		{
			this.events = ComEventRouting.Events<__DocCodeAnalyzer_Event>(this.component);
			// From RaiseFindMenuPopupAsked's values, this turns 2.5, 4, true, 3, false, op into
			// -2.5, 5, false, 9, true, done.
			this.findMenuPopupAsked = delegate(ref float x, ref float y, ref bool menuIsVisible, ref int menuItemsCount, ref bool menuXml, ref string operationId)
			{
				this.heard.Add(string.Join(" ", "menu", x, y, menuIsVisible, menuItemsCount, menuXml, operationId));
				x = -x;
				y += 1;
				menuIsVisible = !menuIsVisible;
				menuItemsCount = 9;
				menuXml = !menuXml;
				operationId = "done";
			};
			this.findSelectInCode = delegate(ref object projectItem)
			{
				this.heard.Add("select " + ((EnvDTE.ProjectItem)projectItem).Name);
				// A string may replace the item because the parameter is object.
				projectItem = "replaced";
			};
			this.highlight = delegate(ref bool findIt)
			{
				this.heard.Add("highlight " + findIt);
				findIt = !findIt;
			};
			this.newFindCA = () => this.heard.Add("NewFindCA");
			this.refresh = () => this.heard.Add("Refresh");
			this.collapseAll = () => this.heard.Add("CollapseAll");
			this.expandAll = () => this.heard.Add("ExpandAll");
			this.clearAll = () => this.heard.Add("ClearAll");
		}
		/// <summary>
		/// Cuts what a test left connected: Mono crashes on unloading the test domain while a
		/// connection point is still held.
		/// </summary>
		public void Dispose()
		{
			((IDisposable)this.events).Dispose();
		}
		private void AddNotifications()
		{
			this.events.NewFindCA += this.newFindCA;
			this.events.Refresh += this.refresh;
			this.events.CollapseAll += this.collapseAll;
			this.events.ExpandAll += this.expandAll;
			this.events.ClearAll += this.clearAll;
		}
		private void RaiseNotifications()
		{
			foreach (string name in DocCodeAnalyzerTests.Notifications)
			{
				this.component.Raise(name, new object[0]);
			}
		}
		/// <summary>
		/// The array is returned because the component writes the by-ref results into it.
		/// </summary>
		private object[] RaiseFindMenuPopupAsked()
		{
			object[] args = { 2.5f, 4f, true, 3, false, "op" };
			this.component.Raise("FindMenuPopupAsked", args);
			return args;
		}
		[Fact]
		public void ValuesWrittenByHandlersGoBackToTheComponent()
		{
			this.events.FindMenuPopupAsked += this.findMenuPopupAsked;
			this.events.FindSelectInCode += this.findSelectInCode;
			this.events.Highlight += this.highlight;
			object[] menu = this.RaiseFindMenuPopupAsked();
			object[] select = { ProjectItemStub.Create("Class1.cls") };
			this.component.Raise("FindSelectInCode", select);
			object[] highlight = { true };
			this.component.Raise("Highlight", highlight);
			Assert.Equal(new[] { "menu 2.5 4 True 3 False op", "select Class1.cls", "highlight True" }, this.heard);
			Assert.Equal(new object[] { -2.5f, 5f, false, 9, true, "done" }, menu);
			Assert.Equal(new object[] { "replaced" }, select);
			Assert.Equal(new object[] { false }, highlight);
		}
		[Fact]
		public void NotificationsReachOnlyTheirOwnHandler()
		{
			this.AddNotifications();
			this.RaiseNotifications();
			Assert.Equal(DocCodeAnalyzerTests.Notifications, this.heard);
		}
		[Fact]
		public void SinksOfOtherEventsLeaveByRefValuesUnchanged()
		{
			// ComponentStub calls every sink on each raise, so the sinks connected here receive
			// FindMenuPopupAsked and Highlight too; the test asserts that they hear nothing and
			// leave the values as given.
			this.AddNotifications();
			this.events.FindSelectInCode += this.findSelectInCode;
			Assert.Equal(new object[] { 2.5f, 4f, true, 3, false, "op" }, this.RaiseFindMenuPopupAsked());
			object[] highlight = { true };
			this.component.Raise("Highlight", highlight);
			Assert.Equal(new object[] { true }, highlight);
			Assert.Empty(this.heard);
		}
		[Fact]
		public void RemoveCutsOneConnectionAndTheLastReleasesThePoint()
		{
			// Eight connections with seven removed leave Highlight's, so of all the raises below
			// only it is heard.
			this.AddNotifications();
			this.events.FindMenuPopupAsked += this.findMenuPopupAsked;
			this.events.FindSelectInCode += this.findSelectInCode;
			this.events.Highlight += this.highlight;
			this.events.NewFindCA -= this.newFindCA;
			this.events.Refresh -= this.refresh;
			this.events.CollapseAll -= this.collapseAll;
			this.events.ExpandAll -= this.expandAll;
			this.events.ClearAll -= this.clearAll;
			this.events.FindMenuPopupAsked -= this.findMenuPopupAsked;
			this.events.FindSelectInCode -= this.findSelectInCode;
			Assert.Equal(1, this.component.Connections);
			this.RaiseNotifications();
			this.RaiseFindMenuPopupAsked();
			this.component.Raise("Highlight", new object[] { false });
			Assert.Equal(new[] { "highlight False" }, this.heard);
			// Removing the last handler releases the point, so the next += is the second look-up.
			this.events.Highlight -= this.highlight;
			Assert.Equal(0, this.component.Connections);
			this.events.Highlight += this.highlight;
			Assert.Equal(2, this.component.LookUps);
			Assert.Equal(1, this.component.Connections);
		}
		[Fact]
		public void DisposeCutsEveryConnection()
		{
			this.AddNotifications();
			this.events.Highlight += this.highlight;
			((IDisposable)this.events).Dispose();
			Assert.Equal(0, this.component.Connections);
			// After Dispose only this handler is connected, so of the five notifications just
			// Refresh is heard.
			this.events.Refresh += () => this.heard.Add("Refresh again");
			Assert.Equal(2, this.component.LookUps);
			this.RaiseNotifications();
			Assert.Equal(new[] { "Refresh again" }, this.heard);
		}
		[Fact]
		public void HandlerAddedTwiceNeedsTwoRemoves()
		{
			// Each += connects its own sink. The first call flips true to false, and the second
			// sink then sees false, so highlight comes back true.
			this.events.Highlight += this.highlight;
			this.events.Highlight += this.highlight;
			object[] highlight = { true };
			this.component.Raise("Highlight", highlight);
			Assert.Equal(new[] { "highlight True", "highlight False" }, this.heard);
			this.events.Highlight -= this.highlight;
			Assert.Equal(1, this.component.Connections);
			this.events.Highlight -= this.highlight;
			Assert.Equal(0, this.component.Connections);
		}
		[Fact]
		public void RemovingAnUnknownHandlerChangesNothing()
		{
			// Removing Highlight's handler, which was never added, and a new delegate that was
			// never added changes nothing; the test ends with one connection and one look-up.
			this.events.Highlight -= this.highlight;
			this.events.FindMenuPopupAsked += this.findMenuPopupAsked;
			this.events.Highlight -= this.highlight;
			this.events.FindMenuPopupAsked -= delegate(ref float x, ref float y, ref bool menuIsVisible, ref int menuItemsCount, ref bool menuXml, ref string operationId)
			{
			};
			Assert.Equal(1, this.component.Connections);
			Assert.Equal(1, this.component.LookUps);
		}
	}
}
