/*
 * Checks, against a ComponentStub, that CCodeAnalyzer's three events reach their handlers with
 * every argument, and that -= and Dispose cut connections. xUnit builds a new instance for each
 * test, so each test starts with a fresh component, provider and heard list. Handlers append one
 * line per call to heard, and Dispose disconnects whatever a test left.
 */
using System;
using System.Collections.Generic;
using QuadaRo.Stubs;
using Xunit;
namespace QuadaRo.Tests
{
	public class CCodeAnalyzerTests : IDisposable
	{
		private readonly ComponentStub component = new ComponentStub(typeof(__CCodeAnalyzer));
		private readonly __CCodeAnalyzer_Event events;
		private readonly List<string> heard = new List<string>();
		/// <summary>
		/// Held in fields so that -= gets the very delegate that += added.
		/// </summary>
		private readonly __CCodeAnalyzer_MenuPopupAskedEventHandler menuPopupAsked;
		private readonly __CCodeAnalyzer_OperationAskedEventHandler operationAsked;
		private readonly __CCodeAnalyzer_BrowseInCodeAskedEventHandler browseInCodeAsked;
		public CCodeAnalyzerTests()
		{
			this.events = ComEventRouting.Events<__CCodeAnalyzer_Event>(this.component);
			// For RaiseAll's first raise this adds menu 1.5 -2 True False 3 False True op.
			this.menuPopupAsked = (x, y, overMenu, isXml, count, hasChildren, onlyComment, operationId) => this.heard.Add(string.Join(" ", "menu", x, y, overMenu, isXml, count, hasChildren, onlyComment, operationId));
			this.operationAsked = (what, nav) => this.heard.Add(string.Join(" ", "operation", what, nav));
			this.browseInCodeAsked = (projectItem, line, column) => this.heard.Add(string.Join(" ", "browse", projectItem.Name, line, column));
		}
		/// <summary>
		/// Cuts what a test left connected: Mono crashes on unloading the test domain while a
		/// connection point is still held.
		/// </summary>
		public void Dispose()
		{
			((IDisposable)this.events).Dispose();
		}
		private void RaiseAll()
		{
			this.component.Raise("MenuPopupAsked", new object[] { 1.5f, -2f, true, false, 3, false, true, "op" });
			this.component.Raise("OperationAsked", new object[] { (short)-7, "next" });
			this.component.Raise("BrowseInCodeAsked", new object[] { ProjectItemStub.Create("Module1.bas"), 12, 4 });
		}
		[Fact]
		public void EventsReachTheirHandlersWithEveryArgument()
		{
			this.events.MenuPopupAsked += this.menuPopupAsked;
			this.events.OperationAsked += this.operationAsked;
			this.events.BrowseInCodeAsked += this.browseInCodeAsked;
			this.RaiseAll();
			Assert.Equal(new[] { "menu 1.5 -2 True False 3 False True op", "operation -7 next", "browse Module1.bas 12 4" }, this.heard);
		}
		[Fact]
		public void RemoveCutsOneConnectionAndTheLastReleasesThePoint()
		{
			// Three connections with two removed leave one, so only BrowseInCodeAsked is then
			// heard.
			this.events.MenuPopupAsked += this.menuPopupAsked;
			this.events.OperationAsked += this.operationAsked;
			this.events.BrowseInCodeAsked += this.browseInCodeAsked;
			this.events.MenuPopupAsked -= this.menuPopupAsked;
			this.events.OperationAsked -= this.operationAsked;
			Assert.Equal(1, this.component.Connections);
			this.RaiseAll();
			Assert.Equal(new[] { "browse Module1.bas 12 4" }, this.heard);
			// The last remove releases the point, so the next += looks it up again, for two
			// look-ups.
			this.events.BrowseInCodeAsked -= this.browseInCodeAsked;
			Assert.Equal(0, this.component.Connections);
			this.events.OperationAsked += this.operationAsked;
			Assert.Equal(2, this.component.LookUps);
			Assert.Equal(1, this.component.Connections);
		}
		[Fact]
		public void DisposeCutsEveryConnection()
		{
			this.events.MenuPopupAsked += this.menuPopupAsked;
			this.events.OperationAsked += this.operationAsked;
			((IDisposable)this.events).Dispose();
			Assert.Equal(0, this.component.Connections);
			this.RaiseAll();
			Assert.Empty(this.heard);
			this.events.BrowseInCodeAsked += this.browseInCodeAsked;
			Assert.Equal(2, this.component.LookUps);
			this.RaiseAll();
			Assert.Equal(new[] { "browse Module1.bas 12 4" }, this.heard);
		}
	}
}
