// The storekit example: through the StoreKit binding, looks up the catalogue's products and an unknown id, buys one
// (the stand-in answers unpaid, so it fails) and restores, printing each callback as the stand-in delivers it.
using System;
using U3DXT.iOS.Native.StoreKit;

public static partial class Screens
{
	public static void StoreKit()
	{
		SKPaymentQueue queue = SKPaymentQueue.DefaultQueue();
		// The observer is registered before any payment or restore, so it receives every
		// transaction update those steps produce.
		queue.AddTransactionObserver(new PrintingObserver());

		SKProduct first = null;
		SKProductsRequest request = new SKProductsRequest(new object[] { "com.example.coins100", "com.example.levelpack", "com.example.coins500", "com.example.unknown" });
		request.DidReceive += (sender, e) =>
		{
			foreach (SKProduct p in e.response.products)
			{
				Console.WriteLine("[storekit] product " + p.productIdentifier + ": " + p.localizedTitle + ", " + p.localizedPrice
					+ (p.downloadable ? ", downloadable " + p.downloadContentVersion : "") + " - " + p.localizedDescription);
				// Keeps the first product of the response; that product is the one bought below.
				first = first ?? p;
			}
			foreach (object id in e.response.invalidProductIdentifiers)
				Console.WriteLine("[storekit] invalid product id: " + id);
		};
		request.DidFail += (sender, e) => Console.WriteLine("[storekit] request failed: " + e.error.localizedDescription);
		request.DidFinish += (sender, e) => Console.WriteLine("[storekit] request finished");
		request.Start();
		// Lets the request's callbacks run; first is read only after this, so a request that
		// failed or returned only invalid ids ends the example here.
		StoreKitStandIn.RunPending();
		if (first == null)
			return;

		Console.WriteLine("[storekit] buying " + first.productIdentifier);
		SKMutablePayment payment = new SKMutablePayment();
		payment.productIdentifier = first.productIdentifier;
		payment.quantity = 1;
		queue.AddPayment(payment);
		// Each queue step is followed by RunPending, letting its callbacks run before the next
		// step.
		StoreKitStandIn.RunPending();

		Console.WriteLine("[storekit] restoring");
		queue.RestoreCompletedTransactions();
		StoreKitStandIn.RunPending();
	}

	class PrintingObserver : SKPaymentTransactionObserver
	{
		public override void UpdatedTransactions(SKPaymentQueue queue, object[] transactions)
		{
			foreach (SKPaymentTransaction t in transactions)
			{
				// Casting the code to SKError prints the enum member's name when one matches the
				// code, else the bare number.
				Console.WriteLine("[storekit] transaction " + t.payment.productIdentifier + ": " + t.transactionState
					+ (t.error != null ? " (" + (SKError)t.error.code + ": " + t.error.localizedDescription + ")" : ""));
				// A transaction still Purchasing stays queued; every other state is finished,
				// which lets StoreKit remove it and report it through RemovedTransactions.
				if (t.transactionState != SKPaymentTransactionState.Purchasing)
					queue.FinishTransaction(t);
			}
		}

		public override void RemovedTransactions(SKPaymentQueue queue, object[] transactions)
		{
			Console.WriteLine("[storekit] removed " + transactions.Length + " transaction(s) from the queue");
		}

		public override void RestoreCompletedTransactionsFinished(SKPaymentQueue queue)
		{
			Console.WriteLine("[storekit] restore finished");
		}

		public override void RestoreCompletedTransactionsFailed(SKPaymentQueue queue, U3DXT.iOS.Native.Foundation.NSError error)
		{
			Console.WriteLine("[storekit] restore failed: " + error.localizedDescription);
		}
	}
}
