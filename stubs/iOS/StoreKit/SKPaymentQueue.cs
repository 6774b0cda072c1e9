// Stand-in for StoreKit's payment queue: the store answers unpaid. A payment added to the queue fails
// as not allowed unless a test has set ApprovesPayments; observers hear of each transaction as on iOS.
using Foundation;

namespace StoreKit;

public enum SKPaymentTransactionState : long { Purchasing, Purchased, Failed, Restored, Deferred }

public enum SKError : long { Unknown, ClientInvalid, PaymentCancelled, PaymentInvalid, PaymentNotAllowed, ProductNotAvailable }

public partial class SKProduct : NSObject
{
    public SKProduct(string productIdentifier) => ProductIdentifier = productIdentifier;
    public string ProductIdentifier { get; }
}

public partial class SKProductsResponse : NSObject
{
    public SKProduct[] Products { get; init; } = [];
    public string[] InvalidProducts { get; init; } = [];
}

public partial class SKPayment : NSObject
{
    public string ProductIdentifier { get; private init; }
    public static SKPayment CreateFrom(SKProduct product) => new() { ProductIdentifier = product.ProductIdentifier };
}

public partial class SKPaymentTransaction : NSObject
{
    public SKPayment Payment { get; internal init; }
    public SKPaymentTransactionState TransactionState { get; internal set; }
    public string TransactionIdentifier { get; internal set; }
    public NSError Error { get; internal set; }
}

public abstract partial class SKPaymentTransactionObserver : NSObject
{
    public abstract void UpdatedTransactions(SKPaymentQueue queue, SKPaymentTransaction[] transactions);
    public virtual void RestoreCompletedTransactionsFinished(SKPaymentQueue queue) { }
    public virtual void RestoreCompletedTransactionsFailedWithError(SKPaymentQueue queue, NSError error) { }
}

public partial class SKPaymentQueue : NSObject
{
    readonly List<SKPaymentTransactionObserver> observers = new();
    readonly List<SKPaymentTransaction> transactions = new();

    public static SKPaymentQueue DefaultQueue { get; } = new();

    /// <summary>Whether the device may make payments: it may (each payment is still answered unpaid).</summary>
    public static bool CanMakePayments => true;

    /// <summary>Only a test sets this: the store then takes payments as paid.</summary>
    public bool ApprovesPayments { get; set; }

    public SKPaymentTransaction[] Transactions => transactions.ToArray();

    public void AddTransactionObserver(SKPaymentTransactionObserver observer) => observers.Add(observer);

    public void RemoveTransactionObserver(SKPaymentTransactionObserver observer) => observers.Remove(observer);

    public void AddPayment(SKPayment payment)
    {
        var transaction = new SKPaymentTransaction { Payment = payment };
        transactions.Add(transaction);
        if (ApprovesPayments)
        {
            transaction.TransactionState = SKPaymentTransactionState.Purchased;
            transaction.TransactionIdentifier = Guid.NewGuid().ToString();
        }
        else
        {
            transaction.TransactionState = SKPaymentTransactionState.Failed;
            transaction.Error = new NSError("SKErrorDomain", (nint)SKError.PaymentNotAllowed, "Payments are not allowed on this device.");
        }
        foreach (var observer in observers.ToList())
            observer.UpdatedTransactions(this, [transaction]);
    }

    /// <summary>Nothing was ever paid, so there is nothing to restore.</summary>
    public void RestoreCompletedTransactions()
    {
        foreach (var observer in observers.ToList())
            observer.RestoreCompletedTransactionsFinished(this);
    }

    public void FinishTransaction(SKPaymentTransaction transaction) => transactions.Remove(transaction);
}
