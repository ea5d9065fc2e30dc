// Stands in for U3DXT's runtime internals that the StoreKit binding (002) is built on: object creation, the
// delegate base with its handler setup, and the helpers that map native uuids to the one managed wrapper each.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using U3DXT.iOS.Native.Foundation;

namespace U3DXT.iOS.Native.Internals
{
	public class _IosBaseClass
	{
		public class _NewHelper { }

		public static string _UP_NewObject(Type type) { return StoreKitStandIn.NewObject(type.Name); }

		public static string _UP_NewObjectWithString(string className, string nativeClassName) { return StoreKitStandIn.NewObject(nativeClassName); }
	}

	public class _IosBaseDelegate : NSObject
	{
		protected _IosBaseDelegate()
		{
			_uuid = _IosBaseClass._UP_NewObject(GetType());
			_iOSHelpers.AddObject(_uuid, this);
			_InitImplementedMethods();
		}

		protected virtual void _InitImplementedMethods() { }

		// The string the native side keeps for a handler and calls back through (_iOSHelpers.Invoke):
		// method name, declaring type and the target's uuid.
		static string _Setup(string methodName, string declaringType, object target)
		{
			return methodName + "|" + declaringType + "|" + ((NSObject)target).uuid;
		}

		protected string _Setup_paymentQueue_removedTransactions__handler(string m, string t, object target) { return _Setup(m, t, target); }
		protected string _Setup_paymentQueue_restoreCompletedTransactionsFailedWithError__handler(string m, string t, object target) { return _Setup(m, t, target); }
		protected string _Setup_paymentQueue_updatedDownloads__handler(string m, string t, object target) { return _Setup(m, t, target); }
		protected string _Setup_paymentQueue_updatedTransactions__handler(string m, string t, object target) { return _Setup(m, t, target); }
		protected string _Setup_paymentQueueRestoreCompletedTransactionsFinished__handler(string m, string t, object target) { return _Setup(m, t, target); }
		protected string _Setup_productsRequest_didReceiveResponse__handler(string m, string t, object target) { return _Setup(m, t, target); }
		protected string _Setup_request_didFailWithError__handler(string m, string t, object target) { return _Setup(m, t, target); }
		protected string _Setup_requestDidFinish__handler(string m, string t, object target) { return _Setup(m, t, target); }
		protected string _Setup_productViewControllerDidFinish__handler(string m, string t, object target) { return _Setup(m, t, target); }
	}

	public static class _iOSHelpers
	{
		// Separates the items of an array or map that crosses to the native side as one string.
		public const char SEP = '\u001f';

		static readonly Dictionary<string, object> objects = new Dictionary<string, object>();

		public static void AddObject(string uuid, object obj) { objects[uuid] = obj; }

		public static T CreateObject<T>(string uuid) where T : NSObject { return (T)CreateObject(typeof(T), uuid); }

		static object CreateObject(Type type, string uuid)
		{
			if (string.IsNullOrEmpty(uuid))
				return null;
			object obj;
			if (!objects.TryGetValue(uuid, out obj))
			{
				NSObject wrapper = (NSObject)Activator.CreateInstance(type, true);
				wrapper._uuid = uuid;
				objects[uuid] = obj = wrapper;
			}
			return obj;
		}

		// Native arrays come as items "o:Class:uuid" (an object), "s:text" (a string) or "n:123" (a number).
		public static object[] CreateObjectArray(string raw)
		{
			if (raw == null)
				return null;
			if (raw.Length == 0)
				return new object[0];
			return raw.Split(SEP).Select(item =>
			{
				string v = item.Substring(2);
				if (item[0] == 's')
					return v;
				if (item[0] == 'n')
					return (object)long.Parse(v);
				int colon = v.IndexOf(':');
				return CreateObject(FindType("U3DXT.iOS.Native.StoreKit." + v.Substring(0, colon)), v.Substring(colon + 1));
			}).ToArray();
		}

		public static string ObjsToUuidSep(object[] objs)
		{
			return string.Join(SEP, objs.Select(o => o is NSObject n ? n.uuid : o.ToString()));
		}

		public static string ObjsToMapKeyValueSep(Dictionary<object, object> map)
		{
			return string.Join(SEP, map.SelectMany(p => new[] { p.Key.ToString(), p.Value.ToString() }));
		}

		// The native side calling back into managed code: handler is "method|declaring type[|target uuid]"
		// (no target: a static method); each argument is converted to the method's parameter type.
		internal static void Invoke(string handler, string[] args)
		{
			string[] h = handler.Split('|');
			MethodInfo method = FindType(h[1]).GetMethod(h[0], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
			object target = h.Length > 2 ? objects[h[2]] : null;
			ParameterInfo[] ps = method.GetParameters();
			object[] values = new object[ps.Length];
			for (int i = 0; i < ps.Length; i++)
			{
				Type type = ps[i].ParameterType;
				values[i] = type == typeof(object[]) ? CreateObjectArray(args[i])
					: type == typeof(bool) ? args[i] == "1"
					: type == typeof(string) ? args[i]
					: CreateObject(type, args[i]);
			}
			method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, values, null);
		}

		static Type FindType(string fullName)
		{
			return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(fullName)).First(t => t != null);
		}
	}
}
