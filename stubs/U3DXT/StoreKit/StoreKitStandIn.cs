// Stands in for iOS StoreKit behind the binding's UP_* entry points (lib__Internal.so forwards each call to
// Dispatch): objects kept by uuid, the payment queue and its observers, product requests, hosted-content downloads
// and the store product page, with products from catalogue.txt beside it (restore gives back non-consumables). A billing stand-in: a payment fails as
// not paid unless a test's own call marked its product paid (MarkPaid). As on iOS, results come later:
// RunPending() delivers the pending callbacks and moves each active download one step on.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using U3DXT.iOS.Native.Internals;

public static unsafe class StoreKitStandIn
{
	// A native object: its class name, uuid and properties (what the UP_*_get_/_set_ entry points read and write).
	class Obj : Dictionary<string, object>
	{
		public string Class, Uuid;
	}

	// SKPaymentTransactionState, SKDownloadState and SKError numbers.
	const int Purchasing = 0, Purchased = 1, Failed = 2, Restored = 3;
	const int Waiting = 0, Active = 1, Paused = 2, Finished = 3, Cancelled = 5;
	const int Unknown = 0, PaymentInvalid = 3, PaymentNotAllowed = 4, StoreProductNotAvailable = 5;

	static readonly string DefaultCatalogue = Path.Combine(Path.GetDirectoryName(typeof(StoreKitStandIn).Assembly.Location), "StoreKit", "catalogue.txt");

	/// <summary>The product catalogue file; a missing file is a store that cannot be reached.</summary>
	public static string CataloguePath;

	static readonly Dictionary<string, Obj> objects = new Dictionary<string, Obj>();
	static readonly HashSet<string> paid = new HashSet<string>();
	static readonly List<Action> pending = new List<Action>();
	static readonly List<Obj> observers = new List<Obj>(), purchases = new List<Obj>(), downloads = new List<Obj>();
	static Dictionary<string, Obj> products;
	static Obj queue;

	[DllImport("__Internal")]
	static extern void UP_SetCallback(delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, double*, IntPtr> callback);

#pragma warning disable CA2255 // registered at start, before any UP_* call
	[ModuleInitializer]
#pragma warning restore CA2255
	internal static void Start()
	{
		UP_SetCallback(&Dispatch);
		Reset();
	}

	/// <summary>Test only: the billing account has paid for this product, so payments for it succeed.</summary>
	public static void MarkPaid(string productId) { paid.Add(productId); }

	/// <summary>Forgets every object, payment, paid mark and pending callback; the catalogue path back to default.</summary>
	public static void Reset()
	{
		objects.Clear();
		paid.Clear();
		pending.Clear();
		observers.Clear();
		purchases.Clear();
		downloads.Clear();
		products = null;
		CataloguePath = DefaultCatalogue;
		queue = New("SKPaymentQueue", ("transactions", new List<object>()));
	}

	/// <summary>Delivers the pending callbacks in order, then moves each active download one step (half) on and
	/// delivers that.</summary>
	public static void RunPending()
	{
		Drain();
		foreach (Obj d in downloads.Where(d => (int)d["downloadState"] == Active).ToList())
		{
			d["progress"] = (double)d["progress"] + 0.5;
			if ((double)d["progress"] >= 1)
				FinishDownload(d);
			UpdatedDownloads(d);
		}
		Drain();
	}

	static void Drain()
	{
		while (pending.Count > 0)
		{
			Action next = pending[0];
			pending.RemoveAt(0);
			next();
		}
	}

	internal static string NewObject(string className) { return New(className).Uuid; }

	internal static object Prop(string uuid, string key) { return objects[uuid].GetValueOrDefault(key); }

	[UnmanagedCallersOnly]
	static IntPtr Dispatch(IntPtr name, IntPtr a, IntPtr b, IntPtr c, double* d)
	{
		try
		{
			object r = Call(Marshal.PtrToStringUTF8(name), Marshal.PtrToStringUTF8(a), Marshal.PtrToStringUTF8(b), Marshal.PtrToStringUTF8(c));
			switch (r)
			{
				case null: return IntPtr.Zero;
				case bool v: return v ? 1 : 0;
				case int v: return v;
				case long v: return (IntPtr)v;
				case double v: *d = v; return IntPtr.Zero;
				default: return Marshal.StringToCoTaskMemUTF8(Encode(r));
			}
		}
		catch (Exception e)
		{
			Console.Error.WriteLine("[storekit stand-in] " + e);
			return IntPtr.Zero;
		}
	}

	static object Call(string fn, string a, string b, string c)
	{
		int get = fn.IndexOf("_get_"), set = fn.IndexOf("_set_");
		if (get > 0)
			return objects[a].GetValueOrDefault(fn.Substring(get + 5));
		if (set > 0)
		{
			string key = fn.Substring(set + 5);
			objects[a][key] = key == "quantity" ? int.Parse(b) : (object)Find(b) ?? b;
			return null;
		}
		switch (fn.Substring(3))
		{
			case "SKPaymentQueue_defaultQueue": return queue;
			case "SKProductsRequest_alloc_initWithProductIdentifiers_":
				return New("SKProductsRequest", ("ids", b.Split(_iOSHelpers.SEP, StringSplitOptions.RemoveEmptyEntries)));
			case "SKRequest_start": StartRequest(objects[a]); break;
			case "SKRequest_cancel": objects[a]["cancelled"] = true; break;
			case "SKPaymentQueue_addTransactionObserver_":
				observers.Add(objects[b]);
				if (Transactions.Count > 0)
					Later(null, objects[b], "_paymentQueue_updatedTransactions__handler", queue, Transactions.ToList());
				break;
			case "SKPaymentQueue_removeTransactionObserver_": observers.Remove(objects[b]); break;
			case "SKPaymentQueue_addPayment_": AddPayment(objects[b]); break;
			case "SKPaymentQueue_finishTransaction_":
				if ((int)objects[b]["transactionState"] != Purchasing && Transactions.Remove(objects[b]))
					ToObservers("_paymentQueue_removedTransactions__handler", queue, new List<object> { objects[b] });
				break;
			case "SKPaymentQueue_restoreCompletedTransactions": pending.Add(Restore); break;
			case "SKPaymentQueue_startDownloads_": ChangeDownloads(b, Waiting, Active); break;
			case "SKPaymentQueue_pauseDownloads_": ChangeDownloads(b, Active, Paused); break;
			case "SKPaymentQueue_resumeDownloads_": ChangeDownloads(b, Paused, Active); break;
			case "SKPaymentQueue_cancelDownloads_": ChangeDownloads(b, -1, Cancelled); break;
			case "SKStoreProductViewController_loadProductWithParameters_completionBlock_": LoadProduct(objects[a], b, c); break;
			// An entry point not named here throws, and Dispatch logs the exception and returns
			// zero, so the binding reads null, false or 0 here. StoreKit would carry out the call
			// instead.
			default: throw new NotSupportedException(fn);
		}
		return null;
	}

	static List<object> Transactions { get { return (List<object>)queue["transactions"]; } }

	static void StartRequest(Obj request)
	{
		Obj del = request.GetValueOrDefault("delegate") as Obj;
		pending.Add(() =>
		{
			if (request.ContainsKey("cancelled"))
				return;
			Dictionary<string, Obj> catalogue = Catalogue();
			if (catalogue == null)
			{
				Later(request, del, "_request_didFailWithError__handler", request, StoreUnreachable());
				return;
			}
			string[] ids = (string[])request["ids"];
			Obj response = New("SKProductsResponse",
				("products", ids.Where(catalogue.ContainsKey).Select(id => (object)catalogue[id]).ToList()),
				("invalidProductIdentifiers", ids.Where(id => !catalogue.ContainsKey(id)).Cast<object>().ToList()));
			Later(request, del, "_productsRequest_didReceiveResponse__handler", request, response);
			Later(request, del, "_requestDidFinish__handler", request);
		});
	}

	static void AddPayment(Obj payment)
	{
		Obj t = New("SKPaymentTransaction", ("payment", Copy(payment, "SKPayment")), ("transactionState", Purchasing),
			("transactionDate", Now()), ("downloads", new List<object>()));
		Transactions.Add(t);
		UpdatedTransactions(t);
		pending.Add(() =>
		{
			Dictionary<string, Obj> catalogue = Catalogue();
			string id = (string)payment.GetValueOrDefault("productIdentifier");
			Obj product = null;
			if (catalogue == null)
				Fail(t, StoreUnreachable());
			else if (id == null || !catalogue.TryGetValue(id, out product))
				Fail(t, Error(PaymentInvalid, "Unknown product identifier: " + id));
			else if (!paid.Contains(id))
				Fail(t, Error(PaymentNotAllowed, "Payment not made for " + id));
			else
			{
				Complete(t, product, Purchased);
				purchases.Add(t);
			}
			UpdatedTransactions(t);
		});
	}

	static void Restore()
	{
		Dictionary<string, Obj> catalogue = Catalogue();
		if (catalogue == null)
		{
			ToObservers("_paymentQueue_restoreCompletedTransactionsFailedWithError__handler", queue, StoreUnreachable());
			return;
		}
		List<object> restored = new List<object>();
		foreach (Obj original in purchases)
		{
			Obj product = catalogue[(string)((Obj)original["payment"])["productIdentifier"]];
			if (!(bool)product["restorable"])
				continue;
			Obj t = New("SKPaymentTransaction", ("payment", original["payment"]), ("originalTransaction", original), ("transactionDate", Now()));
			Complete(t, product, Restored);
			Transactions.Add(t);
			restored.Add(t);
		}
		if (restored.Count > 0)
			ToObservers("_paymentQueue_updatedTransactions__handler", queue, restored);
		ToObservers("_paymentQueueRestoreCompletedTransactionsFinished__handler", queue);
	}

	static void Fail(Obj t, Obj error)
	{
		t["transactionState"] = Failed;
		t["error"] = error;
	}

	static void Complete(Obj t, Obj product, int state)
	{
		t["transactionState"] = state;
		t["transactionIdentifier"] = Guid.NewGuid().ToString("N").Substring(0, 16);
		// The receipt is an NSData object with no properties. It carries none of the signed
		// purchase data that StoreKit gives in a transaction receipt.
		t["transactionReceipt"] = New("NSData");
		List<object> content = new List<object>();
		if ((bool)product["downloadable"])
		{
			Obj d = New("SKDownload", ("contentIdentifier", product["productIdentifier"]), ("contentLength", ((List<object>)product["downloadContentLengths"])[0]),
				("contentVersion", product["downloadContentVersion"]), ("downloadState", Waiting), ("progress", 0.0), ("timeRemaining", -1.0), ("transaction", t));
			downloads.Add(d);
			content.Add(d);
		}
		t["downloads"] = content;
	}

	// Start (Waiting -> Active), pause, resume or cancel (any state but Finished) each download in the list.
	static void ChangeDownloads(string uuids, int from, int to)
	{
		foreach (string uuid in uuids.Split(_iOSHelpers.SEP))
		{
			Obj d = objects[uuid];
			int state = (int)d["downloadState"];
			if (state == from || (from < 0 && state != Finished && state != Cancelled))
			{
				d["downloadState"] = to;
				UpdatedDownloads(d);
			}
		}
	}

	static void FinishDownload(Obj d)
	{
		string dir = Path.Combine(Path.GetTempPath(), "storekit-standin", (string)((Obj)d["transaction"])["transactionIdentifier"]);
		Directory.CreateDirectory(Path.Combine(dir, "Contents"));
		// The downloaded content is one file of zero bytes, as long as the catalogue's content
		// length. A StoreKit download instead holds the hosted content package uploaded for the
		// product.
		File.WriteAllBytes(Path.Combine(dir, "Contents", (string)d["contentIdentifier"]), new byte[(long)d["contentLength"]]);
		d["progress"] = 1.0;
		d["timeRemaining"] = 0.0;
		d["downloadState"] = Finished;
		d["contentURL"] = New("NSURL", ("absoluteString", new Uri(dir + "/").AbsoluteUri));
	}

	// The page loads for a numeric item identifier; the stand-in's user then closes it (DidFinish).
	static void LoadProduct(Obj controller, string parameters, string block)
	{
		string[] kv = parameters.Split(_iOSHelpers.SEP);
		int at = Array.IndexOf(kv, "id");
		bool found = at >= 0 && at % 2 == 0 && kv[at + 1].Length > 0 && kv[at + 1].All(char.IsDigit);
		Obj del = controller.GetValueOrDefault("delegate") as Obj;
		pending.Add(() =>
		{
			_iOSHelpers.Invoke(block, new[] { found ? "1" : "0", found ? null : Error(StoreProductNotAvailable, "No store item with these parameters").Uuid });
			if (found)
				Later(null, del, "_productViewControllerDidFinish__handler", controller);
		});
	}

	static void UpdatedTransactions(Obj t) { ToObservers("_paymentQueue_updatedTransactions__handler", queue, new List<object> { t }); }

	static void UpdatedDownloads(Obj d) { ToObservers("_paymentQueue_updatedDownloads__handler", queue, new List<object> { d }); }

	static void ToObservers(string handler, params object[] args)
	{
		foreach (Obj o in observers)
			Later(null, o, handler, args);
	}

	// Queues a call of the handler that the delegate object keeps under this key (none kept: no call); the
	// callbacks of a request stop once it is cancelled.
	static void Later(Obj request, Obj del, string handler, params object[] args)
	{
		pending.Add(() =>
		{
			string h = del == null ? null : del.GetValueOrDefault(handler) as string;
			if (h != null && (request == null || !request.ContainsKey("cancelled")))
				_iOSHelpers.Invoke(h, args.Select(Encode).ToArray());
		});
	}

	static Dictionary<string, Obj> Catalogue()
	{
		if (!File.Exists(CataloguePath))
			return null;
		if (products == null)
		{
			products = new Dictionary<string, Obj>();
			foreach (string line in File.ReadAllLines(CataloguePath).Where(l => l.Length > 0 && l[0] != '#'))
			{
				string[] f = line.Split('|');
				Obj locale = New("NSLocale", ("localeIdentifier", f[5]), ("currencySymbol", f[6]));
				products[f[0]] = New("SKProduct", ("productIdentifier", f[0]), ("restorable", f[1] == "non-consumable"), ("localizedTitle", f[2]),
					("localizedDescription", f[3]), ("price", double.Parse(f[4], CultureInfo.InvariantCulture)), ("priceLocale", locale),
					("downloadable", f[7].Length > 0), ("downloadContentLengths", f[7].Length > 0 ? new List<object> { long.Parse(f[7]) } : new List<object>()),
					("downloadContentVersion", f[7].Length > 0 ? f[8] : null));
			}
		}
		return products;
	}

	static Obj StoreUnreachable() { return Error(Unknown, "Cannot connect to the store"); }

	static Obj Error(int code, string text)
	{
		return New("NSError", ("domain", "SKErrorDomain"), ("code", code), ("localizedDescription", text));
	}

	static double Now() { return (DateTime.UtcNow - DateTime.UnixEpoch).TotalSeconds; }

	static Obj Copy(Obj source, string className)
	{
		Obj copy = New(className);
		foreach (KeyValuePair<string, object> p in source)
			copy[p.Key] = p.Value;
		return copy;
	}

	static Obj New(string className, params (string key, object value)[] props)
	{
		Obj o = new Obj { Class = className, Uuid = Guid.NewGuid().ToString() };
		foreach ((string key, object value) in props)
			o[key] = value;
		objects[o.Uuid] = o;
		return o;
	}

	static Obj Find(string uuid) { return uuid == null ? null : objects.GetValueOrDefault(uuid); }

	// What crosses back as a string: an object as its uuid, a list as the items _iOSHelpers.CreateObjectArray reads.
	static string Encode(object value)
	{
		switch (value)
		{
			case null: return null;
			case Obj o: return o.Uuid;
			case List<object> list:
				return string.Join(_iOSHelpers.SEP, list.Select(i => i is Obj o ? "o:" + o.Class + ":" + o.Uuid : i is string s ? "s:" + s : "n:" + i));
			default: return value.ToString();
		}
	}
}
