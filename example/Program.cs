/*
 * Drives both event interfaces against ComponentStub objects and prints what each raise delivers:
 * every handler's arguments, and then the argument array after the call, so that by-ref writes
 * show. Each component gets its provider from ComEventRouting.Events, and handlers are added with
 * +=. Raises go through Program.Raise to ComponentStub.Raise. Show prints the connection and
 * look-up counts between steps, before and after -= and Dispose.
 */
using System;
using System.Linq;
using QuadaRo.Stubs;
namespace QuadaRo.Example
{
	/// <summary>
	/// Runs every event job of both components against the stand-in components in stubs/.
	/// </summary>
	internal static class Program
	{
		private static void Main()
		{
			ComponentStub code = new ComponentStub(typeof(__CCodeAnalyzer));
			// Each handler added below becomes a connection of its own, so the Show after the
			// raises prints three connections and one look-up.
			__CCodeAnalyzer_Event codeEvents = ComEventRouting.Events<__CCodeAnalyzer_Event>(code);
			Console.WriteLine("== CCodeAnalyzer");
			codeEvents.MenuPopupAsked += (x, y, overMenu, isXml, count, hasChildren, onlyComment, operationId) => Console.WriteLine("  MenuPopupAsked heard: " + Program.Text(x, y, overMenu, isXml, count, hasChildren, onlyComment, operationId));
			codeEvents.OperationAsked += (what, nav) => Console.WriteLine("  OperationAsked heard: " + Program.Text(what, nav));
			codeEvents.BrowseInCodeAsked += (projectItem, line, column) => Console.WriteLine("  BrowseInCodeAsked heard: " + Program.Text(projectItem, line, column));
			// These handlers take their arguments by value, so each back line repeats its raise
			// line.
			Program.Raise(code, "MenuPopupAsked", 1.5f, 2f, true, false, 3, true, false, "op-1");
			Program.Raise(code, "MenuPopupAsked", -4f, 0.25f, false, true, 0, false, true, "op-2");
			Program.Raise(code, "OperationAsked", (short)7, "next");
			Program.Raise(code, "OperationAsked", (short)-1, "previous");
			Program.Raise(code, "BrowseInCodeAsked", ProjectItemStub.Create("Module1.bas"), 12, 4);
			Program.Raise(code, "BrowseInCodeAsked", ProjectItemStub.Create("Form1.frm"), 300, 1);
			Program.Show(code);
			((IDisposable)codeEvents).Dispose();
			Console.WriteLine("  after Dispose:");
			// Dispose unadvises all three sinks, so connections drop to zero while look-ups stay
			// at one.
			Program.Show(code);

			ComponentStub doc = new ComponentStub(typeof(__DocCodeAnalyzer));
			__DocCodeAnalyzer_Event docEvents = ComEventRouting.Events<__DocCodeAnalyzer_Event>(doc);
			Console.WriteLine("== DocCodeAnalyzer");
			Console.WriteLine("  with no handler:");
			// No handler is connected yet, so no sink is called and the back line equals the raise
			// line.
			Program.Raise(doc, "FindMenuPopupAsked", 1f, 2f, false, 5, false, "find-0");
			// The handler writes through every ref parameter; for find-1 the back line reads 11,
			// 12, True, 10, True, find-1-handled.
			__DocCodeAnalyzer_FindMenuPopupAskedEventHandler findMenu = delegate(ref float x, ref float y, ref bool visible, ref int count, ref bool xml, ref string operationId)
			{
				Console.WriteLine("  FindMenuPopupAsked heard: " + Program.Text(x, y, visible, count, xml, operationId));
				x += 10;
				y += 10;
				visible = !visible;
				count *= 2;
				xml = !xml;
				operationId += "-handled";
			};
			docEvents.FindMenuPopupAsked += findMenu;
			// projectItem is typed object, so a raise may pass anything, as the string at the
			// second raise does, and the handler's replacement, ProjectItem Selected.cls, comes
			// back in its place.
			docEvents.FindSelectInCode += delegate(ref object projectItem)
			{
				Console.WriteLine("  FindSelectInCode heard: " + Program.Text(projectItem));
				projectItem = ProjectItemStub.Create("Selected.cls");
			};
			docEvents.Highlight += delegate(ref bool findIt)
			{
				Console.WriteLine("  Highlight heard: " + findIt);
				findIt = !findIt;
			};
			docEvents.NewFindCA += () => Console.WriteLine("  NewFindCA heard");
			docEvents.Refresh += () => Console.WriteLine("  Refresh heard");
			docEvents.CollapseAll += () => Console.WriteLine("  CollapseAll heard");
			docEvents.ExpandAll += () => Console.WriteLine("  ExpandAll heard");
			docEvents.ClearAll += () => Console.WriteLine("  ClearAll heard");
			// Eight handlers on eight events give eight connections.
			Program.Show(doc);
			Program.Raise(doc, "FindMenuPopupAsked", 1f, 2f, false, 5, false, "find-1");
			Program.Raise(doc, "FindMenuPopupAsked", 30.5f, -8f, true, 0, true, "find-2");
			Program.Raise(doc, "FindSelectInCode", ProjectItemStub.Create("Class1.cls"));
			Program.Raise(doc, "FindSelectInCode", "not an item");
			Program.Raise(doc, "Highlight", true);
			Program.Raise(doc, "Highlight", false);
			// Notifications take no arguments, so Raise prints no back line for them.
			foreach (string name in new[] { "NewFindCA", "Refresh", "CollapseAll", "ExpandAll", "ClearAll" })
			{
				Program.Raise(doc, name);
			}
			Console.WriteLine("  after FindMenuPopupAsked -=:");
			// With its only handler gone, find-3 comes back unchanged and seven connections
			// remain.
			docEvents.FindMenuPopupAsked -= findMenu;
			Program.Raise(doc, "FindMenuPopupAsked", 1f, 2f, false, 5, false, "find-3");
			Program.Show(doc);
			((IDisposable)docEvents).Dispose();
			Console.WriteLine("  after Dispose:");
			Program.Show(doc);
			// Dispose has released the point, so this += looks it up again for two look-ups. The
			// -= of the only handler releases it, and the next += looks it up a third time.
			Console.WriteLine("  one += and its -=, then += again:");
			docEvents.FindMenuPopupAsked += findMenu;
			Program.Show(doc);
			docEvents.FindMenuPopupAsked -= findMenu;
			Program.Show(doc);
			docEvents.FindMenuPopupAsked += findMenu;
			Program.Show(doc);
			// Only the handler added last is connected, so find-4 comes back as 10, 10, False, 2,
			// False, find-4-handled.
			Program.Raise(doc, "FindMenuPopupAsked", 0f, 0f, true, 1, true, "find-4");
			((IDisposable)docEvents).Dispose();
		}
		/// <summary>
		/// Has the component raise the event, then prints the arguments as they came back: by-ref
		/// values that a handler wrote show there.
		/// </summary>
		private static void Raise(ComponentStub component, string name, params object[] args)
		{
			// The same array goes to the component, which writes by-ref results back into it
			// before the second print.
			Console.WriteLine("  raise " + name + "(" + Program.Text(args) + ")");
			component.Raise(name, args);
			if (args.Length > 0)
			{
				Console.WriteLine("    back: " + Program.Text(args));
			}
		}
		private static void Show(ComponentStub component)
		{
			Console.WriteLine("  connections: " + component.Connections + ", look-ups: " + component.LookUps);
		}
		private static string Text(params object[] values)
		{
			// A ProjectItem is printed by its Name, because ProjectItemStub refuses every other
			// member.
			return string.Join(", ", values.Select(value => value is EnvDTE.ProjectItem ? "ProjectItem " + ((EnvDTE.ProjectItem)value).Name : value));
		}
	}
}
