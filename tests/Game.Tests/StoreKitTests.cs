/*
 * Exercises the U3DXT StoreKit binding against StoreKitStandIn: product look-ups, payment-queue
 * transaction states, restores, hosted-content downloads and the store product page. Callbacks are
 * checked only after StoreKitStandIn.RunPending, which delivers the queued replies. Queue resets
 * StoreKitStandIn and attaches a Recorder that turns each observer callback into a log line. Buy
 * and Request each wrap one purchase or look-up together with a RunPending call. Each test starts
 * from a reset, so paid marks, the catalogue path and transactions don't carry over from earlier
 * tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using U3DXT.iOS.Native.Foundation;
using U3DXT.iOS.Native.StoreKit;
using Xunit;

// The StoreKit binding (002) on the iOS StoreKit stand-in (catalogue: consumables com.example.coins100 $0.99 and
// com.example.coins500 £3.99, non-consumable com.example.levelpack $1.99 with 2048 bytes of content version 1.0).
// The stand-in answers unpaid; only MarkPaid here makes a product's payments succeed.
public class StoreKitTests
{
	/// <summary>
	/// Coins is a consumable and Pack the non-consumable with downloadable content; each test marks
	/// them paid only where it needs that.
	/// </summary>
	const string Coins = "com.example.coins100", Pack = "com.example.levelpack";

	/// <summary>
	/// Log holds one line per callback entry, in arrival order, with states printed by their enum
	/// names. Updated keeps the transaction objects, so tests can take the newest one.
	/// </summary>
	class Recorder : SKPaymentTransactionObserver
	{
		public readonly List<string> Log = new List<string>();
		public readonly List<SKPaymentTransaction> Updated = new List<SKPaymentTransaction>();

		public override void UpdatedTransactions(SKPaymentQueue queue, object[] transactions)
		{
			// The binding hands over object[], so each element is cast to SKPaymentTransaction.
			foreach (SKPaymentTransaction t in transactions)
			{
				Updated.Add(t);
				Log.Add(t.payment.productIdentifier + " " + t.transactionState);
			}
		}

		public override void RemovedTransactions(SKPaymentQueue queue, object[] transactions) =>
			Log.AddRange(transactions.Select(t => "removed " + ((SKPaymentTransaction)t).payment.productIdentifier));

		public override void UpdatedDownloads(SKPaymentQueue queue, object[] downloads) =>
			Log.AddRange(downloads.Select(d => "download " + ((SKDownload)d).downloadState + " " + ((SKDownload)d).progress));

		public override void RestoreCompletedTransactionsFinished(SKPaymentQueue queue) => Log.Add("restore finished");

		public override void RestoreCompletedTransactionsFailed(SKPaymentQueue queue, NSError error) =>
			Log.Add("restore failed: " + error.localizedDescription);
	}

	/// <summary>
	/// Reset comes before the queue is fetched and the observer attached, so both start from
	/// StoreKitStandIn's reset state.
	/// </summary>
	static SKPaymentQueue Queue(out Recorder recorder)
	{
		StoreKitStandIn.Reset();
		SKPaymentQueue queue = SKPaymentQueue.DefaultQueue();
		queue.AddTransactionObserver(recorder = new Recorder());
		return queue;
	}

	/// <summary>
	/// Returns the newest transaction update that RunPending delivered to the recorder. The
	/// recorder must already observe the queue, or Last throws on an empty list.
	/// </summary>
	static SKPaymentTransaction Buy(SKPaymentQueue queue, Recorder recorder, string id)
	{
		SKMutablePayment payment = new SKMutablePayment();
		payment.productIdentifier = id;
		payment.quantity = 1;
		queue.AddPayment(payment);
		StoreKitStandIn.RunPending();
		return recorder.Updated.Last();
	}

	/// <summary>
	/// All three handlers are attached before Start. response stays null when only DidFail fires,
	/// as the unreachable-store test checks.
	/// </summary>
	static List<string> Request(SKProductsRequest request, out SKProductsResponse response)
	{
		List<string> events = new List<string>();
		SKProductsResponse received = null;
		request.DidReceive += (s, e) => { events.Add("receive"); received = e.response; Assert.Same(request, s); };
		// The code is cast to SKError so that its enum name prints, for example "Unknown".
		request.DidFail += (s, e) => events.Add("fail: " + e.error.domain + " " + (SKError)e.error.code);
		request.DidFinish += (s, e) => events.Add("finish");
		request.Start();
		StoreKitStandIn.RunPending();
		response = received;
		return events;
	}

	[Fact]
	public void TheExamplePrintsTheProductsTheUnpaidFailureAndTheRestoreEnd()
	{
		StoreKitStandIn.Reset();
		TextWriter stdout = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		// finally puts stdout back even if Screens.StoreKit throws, so later output isn't
		// swallowed by the StringWriter.
		try { Screens.StoreKit(); }
		finally { Console.SetOut(stdout); }
		string text = output.ToString();
		Assert.Contains("[storekit] product com.example.coins100: 100 Coins, $0.99", text);
		Assert.Contains("[storekit] product com.example.coins500: 500 Coins, £3.99", text);
		Assert.Contains("[storekit] invalid product id: com.example.unknown", text);
		// There is no closing parenthesis, so the check accepts any detail after the error name.
		Assert.Contains("[storekit] transaction com.example.coins100: Failed (PaymentNotAllowed", text);
		// EndsWith shows that the restore-finished line is the last thing printed.
		Assert.EndsWith("[storekit] restore finished" + Environment.NewLine, text);
	}

	[Fact]
	public void LookUpGivesTheCatalogueProductsAndListsAnUnknownIdAsInvalid()
	{
		StoreKitStandIn.Reset();
		// Requested as Pack, unknown, Coins. The products come back in that order without the
		// invalid id, which is listed on its own.
		List<string> events = Request(new SKProductsRequest(new object[] { Pack, "com.example.nothing", Coins }), out SKProductsResponse response);
		Assert.Equal(new[] { "receive", "finish" }, events);
		Assert.Equal(new object[] { "com.example.nothing" }, response.invalidProductIdentifiers);
		SKProduct[] products = response.products.Cast<SKProduct>().ToArray();
		Assert.Equal(new[] { Pack, Coins }, products.Select(p => p.productIdentifier));
		SKProduct pack = products[0];
		Assert.Equal("Level Pack", pack.localizedTitle);
		Assert.Equal("Twenty extra levels, downloaded on purchase.", pack.localizedDescription);
		Assert.Equal(1.99m, pack.price);
		Assert.Equal("$1.99", pack.localizedPrice);
		Assert.True(pack.downloadable);
		// 2048L, because the lengths are boxed longs, and a boxed int 2048 would not compare
		// equal.
		Assert.Equal(new object[] { 2048L }, pack.downloadContentLengths);
		Assert.Equal("1.0", pack.downloadContentVersion);
		Assert.False(products[1].downloadable);
		Assert.Empty(products[1].downloadContentLengths);
	}

	[Fact]
	public void ACancelledRequestGetsNoCallbacks()
	{
		StoreKitStandIn.Reset();
		SKProductsRequest request = new SKProductsRequest(new object[] { Coins });
		bool called = false;
		request.DidReceive += (s, e) => called = true;
		request.DidFinish += (s, e) => called = true;
		request.Start();
		// Cancel comes before RunPending, so the reply already pending for Start is dropped.
		request.Cancel();
		StoreKitStandIn.RunPending();
		Assert.False(called);
	}

	[Fact]
	public void APaidPurchaseStaysInTheQueueUntilFinishedThenIsRemoved()
	{
		SKPaymentQueue queue = Queue(out Recorder recorder);
		StoreKitStandIn.MarkPaid(Coins);
		SKPaymentTransaction t = Buy(queue, recorder, Coins);
		Assert.Equal(new[] { Coins + " Purchasing", Coins + " Purchased" }, recorder.Log);
		Assert.Equal(SKPaymentTransactionState.Purchased, t.transactionState);
		Assert.Null(t.error);
		Assert.NotNull(t.transactionIdentifier);
		Assert.NotNull(t.transactionReceipt);
		Assert.Equal(1, t.payment.quantity);
		// transactionDate is in UTC and falls within the last minute.
		Assert.InRange(t.transactionDate, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow);
		Assert.Equal(new object[] { t }, queue.transactions);

		// An observer added while the transaction is unfinished is handed it again.
		Recorder late = new Recorder();
		queue.AddTransactionObserver(late);
		StoreKitStandIn.RunPending();
		// The late observer sees only the current Purchased state, not the earlier Purchasing
		// step.
		Assert.Equal(new[] { Coins + " Purchased" }, late.Log);
		queue.RemoveTransactionObserver(late);

		// The removal reaches observers only after RunPending; after that, queue.transactions is
		// empty.
		queue.FinishTransaction(t);
		StoreKitStandIn.RunPending();
		Assert.Equal("removed " + Coins, recorder.Log.Last());
		Assert.Empty(queue.transactions);
	}

	[Fact]
	public void AnUnpaidPurchaseFailsWithPaymentNotAllowedAndAnUnknownProductWithPaymentInvalid()
	{
		SKPaymentQueue queue = Queue(out Recorder recorder);
		SKPaymentTransaction unpaid = Buy(queue, recorder, Coins);
		// Each Buy runs pending work, so Updated.Last picks up this product's own Failed update.
		SKPaymentTransaction unknown = Buy(queue, recorder, "com.example.nothing");
		Assert.Equal(new[] { Coins + " Purchasing", Coins + " Failed", "com.example.nothing Purchasing", "com.example.nothing Failed" }, recorder.Log);
		Assert.Equal(StoreKitConstants.SKErrorDomain, unpaid.error.domain);
		Assert.Equal(SKError.PaymentNotAllowed, (SKError)unpaid.error.code);
		Assert.Equal(SKError.PaymentInvalid, (SKError)unknown.error.code);
		Assert.Null(unpaid.transactionIdentifier);
		Assert.Empty(unpaid.downloads);
		// Failed transactions stay in the queue until finished.
		Assert.Equal(2, queue.transactions.Length);
	}

	[Fact]
	public void RestoreWithNothingBoughtOnlyFinishesAndAfterAPurchaseRestoresIt()
	{
		SKPaymentQueue queue = Queue(out Recorder recorder);
		// With nothing bought, the restore sends no transaction updates, only the finished
		// callback.
		queue.RestoreCompletedTransactions();
		StoreKitStandIn.RunPending();
		Assert.Equal(new[] { "restore finished" }, recorder.Log);

		StoreKitStandIn.MarkPaid(Coins);
		StoreKitStandIn.MarkPaid(Pack);
		queue.FinishTransaction(Buy(queue, recorder, Coins));
		SKPaymentTransaction bought = Buy(queue, recorder, Pack);
		queue.FinishTransaction(bought);
		// This delivers the two removals before Log.Clear, so only the restore's lines are left
		// for the assertion.
		StoreKitStandIn.RunPending();
		recorder.Log.Clear();
		queue.RestoreCompletedTransactions();
		StoreKitStandIn.RunPending();
		// Only the non-consumable level pack comes back, not the coins.
		Assert.Equal(new[] { Pack + " Restored", "restore finished" }, recorder.Log);
		SKPaymentTransaction restored = recorder.Updated.Last();
		// The restore is a new transaction with its own identifier, linked back to the very object
		// from the purchase.
		Assert.Same(bought, restored.originalTransaction);
		Assert.NotEqual(bought.transactionIdentifier, restored.transactionIdentifier);
		// The restored pack carries its hosted content again as one download.
		Assert.Single(restored.downloads);
	}

	[Fact]
	public void AnUnreachableStoreFailsTheLookUpAndTheRestore()
	{
		SKPaymentQueue queue = Queue(out Recorder recorder);
		// Pointing the catalogue at a missing temp file makes both the look-up and the restore
		// fail; the look-up reports SKError.Unknown.
		StoreKitStandIn.CataloguePath = Path.Combine(Path.GetTempPath(), "no-such-catalogue.txt");
		List<string> events = Request(new SKProductsRequest(new object[] { Coins }), out SKProductsResponse response);
		Assert.Equal(new[] { "fail: SKErrorDomain Unknown" }, events);
		Assert.Null(response);
		queue.RestoreCompletedTransactions();
		StoreKitStandIn.RunPending();
		Assert.Equal(new[] { "restore failed: Cannot connect to the store" }, recorder.Log);
	}

	[Fact]
	public void TheHostedContentOfABoughtProductDownloadsPausesResumesAndCancels()
	{
		SKPaymentQueue queue = Queue(out Recorder recorder);
		StoreKitStandIn.MarkPaid(Pack);
		SKPaymentTransaction t = Buy(queue, recorder, Pack);
		// Until StartDownloads, the download waits with time remaining unknown and points back to
		// its transaction.
		SKDownload d = (SKDownload)t.downloads.Single();
		Assert.Equal(Pack, d.contentIdentifier);
		Assert.Equal(2048, d.contentLength);
		Assert.Equal("1.0", d.contentVersion);
		Assert.Equal(SKDownloadState.Waiting, d.downloadState);
		Assert.Equal(SKDownload.TimeRemainingUnknown, d.timeRemaining);
		Assert.Same(t, d.transaction);
		recorder.Log.Clear();

		queue.StartDownloads(t.downloads);
		StoreKitStandIn.RunPending();
		queue.PauseDownloads(t.downloads);
		StoreKitStandIn.RunPending();
		queue.ResumeDownloads(t.downloads);
		StoreKitStandIn.RunPending();
		// Start gives progress 0 and then 0.5. The pause holds at 0.5, and the resume carries on
		// from there to Finished at 1.
		Assert.Equal(new[] { "download Active 0", "download Active 0.5", "download Paused 0.5", "download Active 0.5", "download Finished 1" }, recorder.Log);
		Assert.Null(d.error);
		Assert.Equal(0, d.timeRemaining);
		// contentURL is a file URL. Under its local path, Contents/<product id> holds
		// contentLength bytes.
		string contents = Path.Combine(new Uri(d.contentURL.absoluteString).LocalPath, "Contents", Pack);
		Assert.Equal(2048, new FileInfo(contents).Length);

		// A second purchase of Pack brings a fresh download that hasn't started yet.
		SKDownload other = (SKDownload)Buy(queue, recorder, Pack).downloads.Single();
		recorder.Log.Clear();
		// Only other reports Cancelled, at 0. The finished d logs nothing and stays Finished, and
		// StartDownloads doesn't restart a cancelled download.
		queue.CancelDownloads(new object[] { other, d });
		queue.StartDownloads(new object[] { other });
		StoreKitStandIn.RunPending();
		Assert.Equal(new[] { "download Cancelled 0" }, recorder.Log);
		Assert.Equal(SKDownloadState.Finished, d.downloadState);
	}

	/// <summary>
	/// Static because PageLoaded is a static completion; the test clears it first, since a static
	/// list lasts across tests.
	/// </summary>
	static readonly List<string> pageResults = new List<string>();

	static void PageLoaded(bool loaded, NSError error) =>
		pageResults.Add(loaded ? "loaded" : "not loaded: " + (SKError)error.code);

	[Fact]
	public void TheStoreProductPageLoadsANumericItemAndReportsWhenClosed()
	{
		StoreKitStandIn.Reset();
		pageResults.Clear();
		SKStoreProductViewController page = new SKStoreProductViewController();
		page.DidFinish += (s, e) => pageResults.Add("closed");
		// A numeric item id loads, and DidFinish adds "closed" right after within the same
		// RunPending. The string id "coins" fails with StoreProductNotAvailable and adds no
		// "closed".
		page.LoadProduct(new Dictionary<object, object> { { SKStoreProductViewController.SKStoreProductParameterITunesItemIdentifier, 123456789 } }, PageLoaded);
		StoreKitStandIn.RunPending();
		page.LoadProduct(new Dictionary<object, object> { { SKStoreProductViewController.SKStoreProductParameterITunesItemIdentifier, "coins" } }, PageLoaded);
		StoreKitStandIn.RunPending();
		Assert.Equal(new[] { "loaded", "closed", "not loaded: StoreProductNotAvailable" }, pageResults);
		// A completion on an instance (here a lambda's closure) is called on it.
		List<string> local = new List<string>();
		page.LoadProduct(new Dictionary<object, object> { { SKStoreProductViewController.SKStoreProductParameterITunesItemIdentifier, 42 } }, (loaded, error) => local.Add("loaded " + loaded));
		StoreKitStandIn.RunPending();
		Assert.Equal(new[] { "loaded True" }, local);
	}
}
