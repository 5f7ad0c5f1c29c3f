// Stand-in for Visual Studio's EnvDTE.ProjectItem, which only Visual Studio hands out: a proxy over
// the interface that answers Name and refuses every other member.
using System;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
namespace QuadaRo.Stubs
{
	public sealed class ProjectItemStub : RealProxy
	{
		private readonly string name;
		private ProjectItemStub(string name)
			: base(typeof(EnvDTE.ProjectItem))
		{
			this.name = name;
		}
		public static EnvDTE.ProjectItem Create(string name)
		{
			return (EnvDTE.ProjectItem)new ProjectItemStub(name).GetTransparentProxy();
		}
		public override IMessage Invoke(IMessage msg)
		{
			IMethodCallMessage call = (IMethodCallMessage)msg;
			if (call.MethodName == "get_Name")
			{
				return new ReturnMessage(this.name, null, 0, call.LogicalCallContext, call);
			}
			return new ReturnMessage(new NotSupportedException(call.MethodName), call);
		}
	}
}
