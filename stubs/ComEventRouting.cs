// Stand-in for what .NET Framework does on += on a COM object's event, which Mono does not: it reads
// the event interface's ComEventInterfaceAttribute and creates that event provider over the object.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
namespace QuadaRo.Stubs
{
	public static class ComEventRouting
	{
		/// <summary>
		/// The events of a component object, as the event interface TEvents.
		/// </summary>
		public static TEvents Events<TEvents>(object component)
		{
			ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute)typeof(TEvents).GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0];
			return (TEvents)Activator.CreateInstance(attribute.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { component }, null);
		}
	}
}
