// Stand-in for the CCodeAnalyzer and DocCodeAnalyzer COM components, which need Windows COM and are
// not to be had here. One object serves either: it offers one connection point for the source
// interface it is given, and raises an event as the component's IDispatch call does.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace QuadaRo.Stubs
{
	/// <summary>
	/// The component object: a connection point container with one point.
	/// </summary>
	public sealed class ComponentStub : IConnectionPointContainer
	{
		/// <summary>
		/// CONNECT_E_NOCONNECTION: no such connection point, or no such cookie.
		/// </summary>
		internal const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
		private readonly Type sourceInterface;
		private readonly ConnectionPointStub point = new ConnectionPointStub();
		public ComponentStub(Type sourceInterface)
		{
			this.sourceInterface = sourceInterface;
		}
		/// <summary>
		/// How many sinks are advised now.
		/// </summary>
		public int Connections
		{
			get
			{
				return this.point.Sinks.Count;
			}
		}
		/// <summary>
		/// How often the connection point was looked up.
		/// </summary>
		public int LookUps { get; private set; }
		/// <summary>
		/// Hands the point out as a COM object, as the component does, so that the caller can
		/// release it with Marshal.ReleaseComObject.
		/// </summary>
		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			if (riid != this.sourceInterface.GUID)
			{
				throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
			}
			this.LookUps++;
			IntPtr unknown = Marshal.GetComInterfaceForObject(this.point, typeof(IConnectionPoint));
			try
			{
				ppCP = (IConnectionPoint)Marshal.GetTypedObjectForIUnknown(unknown, typeof(ConnectionPointObject));
			}
			finally
			{
				Marshal.Release(unknown);
			}
		}
		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
		{
			throw new NotSupportedException();
		}
		/// <summary>
		/// Calls the source interface's method of that name on every advised sink, in the order
		/// they were advised. By-ref values that a sink writes come back in args.
		/// </summary>
		public void Raise(string name, object[] args)
		{
			MethodInfo method = this.sourceInterface.GetMethod(name);
			foreach (object sink in new List<object>(this.point.Sinks.Values))
			{
				method.Invoke(sink, args);
			}
		}
	}
	/// <summary>
	/// The component's connection point: each advised sink under a cookie of its own.
	/// </summary>
	internal sealed class ConnectionPointStub : IConnectionPoint
	{
		internal readonly SortedDictionary<int, object> Sinks = new SortedDictionary<int, object>();
		private int lastCookie;
		public void Advise(object pUnkSink, out int pdwCookie)
		{
			pdwCookie = ++this.lastCookie;
			this.Sinks.Add(pdwCookie, pUnkSink);
		}
		public void Unadvise(int dwCookie)
		{
			if (!this.Sinks.Remove(dwCookie))
			{
				throw new COMException("No connection under cookie " + dwCookie, ComponentStub.CONNECT_E_NOCONNECTION);
			}
		}
		public void GetConnectionInterface(out Guid pIID)
		{
			throw new NotSupportedException();
		}
		public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
		{
			throw new NotSupportedException();
		}
		public void EnumConnections(out IEnumConnections ppEnum)
		{
			throw new NotSupportedException();
		}
	}
	/// <summary>
	/// An empty COM class: the wrapper type of the point handed out.
	/// </summary>
	[ComImport, Guid("0B4D1C2E-6F35-4E8A-9C71-2D5A8E3F6B10")]
	internal class ConnectionPointObject
	{
	}
}
