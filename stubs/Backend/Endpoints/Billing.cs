// Part of the backend stand-in: the member's billing. Invoices and the balance they leave open, the
// next bill, the payment methods on file (recurring, backup, prepaid), the fee schedule, payments
// and the payment history (also as a CSV file). It stands in for the card processor too: a card
// must pass the Luhn check and be unexpired, a routing number its checksum, and a card number listed
// in the seed's "declinedCards" is declined when charged.
using System.Text;

namespace Backend.Endpoints;

public class Invoice
{
    public string Id { get; set; }
    public string MemberId { get; set; }
    public string Description { get; set; }
    public decimal Amount { get; set; }
    public decimal Remaining { get; set; }
    public DateTime TransactionDate { get; set; }
}

public class StoredPaymentMethod
{
    public string Id { get; set; }
    public string MemberId { get; set; }
    public string Slot { get; set; }
    public string Type { get; set; }
    public string CardType { get; set; }
    public string CardNumber { get; set; }
    public string ExpirationMonth { get; set; }
    public string ExpirationYear { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string RoutingNumber { get; set; }
    public string AccountNumber { get; set; }
    public string Status { get; set; }
}

public class HistoryEntry
{
    public string Id { get; set; }
    public string MemberId { get; set; }
    public DateTime Date { get; set; }
    public decimal Amount { get; set; }
    public string Type { get; set; }
    public string Description { get; set; }
    public string LastFour { get; set; }
}

public class BillingAccount
{
    public string Id { get; set; }
    public string MembershipPlanType { get; set; }
    public decimal MonthlyFee { get; set; }
    public int BillingDay { get; set; } = 1;
    public decimal AnnualFee { get; set; }
    public int AnnualFeeMonth { get; set; } = 1;
    public DateTime MemberSince { get; set; }

    /// <summary>How the member's club takes payments: DejavooGpu (cards) or DejavooBio (bank drafts).</summary>
    public string TransactionAdapter { get; set; } = "DejavooGpu";

    /// <summary>The next time the monthly fee is billed: the billing day of this month, or of the next once it has passed.</summary>
    public DateTime NextBillDate => Next(DateTime.Today.Month, BillingDay, 1);

    public DateTime AnnualFeeDate => Next(AnnualFeeMonth, BillingDay, 12);

    static DateTime Next(int month, int day, int stepMonths)
    {
        var date = new DateTime(DateTime.Today.Year, month, 1).AddDays(day - 1);
        while (date < DateTime.Today)
            date = date.AddMonths(stepMonths);
        return date;
    }
}

public class DeclinedCard
{
    public string Id { get; set; }
}

public record PaymentMethodRequest(string Slot, string Type, string CardNumber, string ExpirationMonth, string ExpirationYear,
    string FirstName, string LastName, string RoutingNumber, string AccountNumber);

public record CustomerPayment(string FirstName, string LastName, string CardNumber, string CardExpiryDate, string RoutingNumber, string AccountNumber);

public record CustomerBillingInformation(string FirstName, string LastName, string PostalCode);

public record CustomerPaymentMethods(int PaymentMethod, CustomerBillingInformation BillingInformation, CustomerPayment BankPayment, CustomerPayment CardPayment);

public record CustomerPaymentRequest(CustomerPaymentMethods PaymentMethods);

public record PaymentRequest(decimal Amount, string CardNumber, string ExpirationMonth, string ExpirationYear, bool SetAsRecurring);

public class Billing : IEndpoints
{
    static IResult Error(int status, string message) => Results.Json(new { message }, statusCode: status);

    static bool Luhn(string digits)
    {
        var sum = 0;
        for (var i = 0; i < digits.Length; i++)
        {
            var d = digits[digits.Length - 1 - i] - '0';
            sum += i % 2 == 1 ? (d * 2 > 9 ? d * 2 - 9 : d * 2) : d;
        }
        return sum % 10 == 0;
    }

    static string CardType(string number) => number[0] switch
    {
        '4' => "Visa",
        '5' or '2' => "MasterCard",
        '3' => "Amex",
        _ => "Discover"
    };

    /// <summary>The card's problem, or null when it can be used.</summary>
    static string CheckCard(string number, string month, string year)
    {
        if (string.IsNullOrEmpty(number) || number.Length is < 12 or > 19 || !number.All(char.IsDigit) || !Luhn(number))
            return "The card number is not valid.";
        if (!int.TryParse(month, out var m) || !int.TryParse(year, out var y) || m is < 1 or > 12)
            return "The expiration date is not valid.";
        if (new DateTime(y < 100 ? 2000 + y : y, m, 1).AddMonths(1) <= DateTime.Today)
            return "The card has expired.";
        return null;
    }

    static object Method(StoredPaymentMethod p) => p is null ? null : new
    {
        p.Id, p.Slot, PaymentMethodType = p.Type, p.Status, IsRecurring = p.Slot == "Recurring",
        CreditCard = p.Type == "Card" ? new { p.CardType, LastFour = p.CardNumber[^4..], p.ExpirationMonth, p.ExpirationYear } : null,
        BankAccount = p.Type == "Bank" ? new { p.FirstName, p.LastName, p.RoutingNumber, AccountNumberTail = p.AccountNumber[^4..] } : null
    };

    /// <summary>The method the request puts on file, or the problem that keeps it out.</summary>
    static (StoredPaymentMethod Method, string Problem) NewMethod(Member member, PaymentMethodRequest request)
    {
        var method = new StoredPaymentMethod
        {
            Id = Guid.NewGuid().ToString("N")[..8], MemberId = member.Id, Slot = request.Slot, Type = request.Type,
            FirstName = request.FirstName, LastName = request.LastName, Status = "Active"
        };
        if (request.Type == "Card")
        {
            var number = new string((request.CardNumber ?? "").Where(char.IsDigit).ToArray());
            if (CheckCard(number, request.ExpirationMonth, request.ExpirationYear) is { } problem)
                return (null, problem);
            (method.CardNumber, method.CardType, method.ExpirationMonth, method.ExpirationYear) = (number, CardType(number), request.ExpirationMonth, request.ExpirationYear);
        }
        else if (request.Type == "Bank")
        {
            var routing = request.RoutingNumber ?? "";
            int[] weights = [3, 7, 1];
            if (routing.Length != 9 || !routing.All(char.IsDigit) || routing.Select((c, i) => (c - '0') * weights[i % 3]).Sum() % 10 != 0)
                return (null, "The routing number is not valid.");
            if (string.IsNullOrEmpty(request.AccountNumber) || request.AccountNumber.Length < 4 || !request.AccountNumber.All(char.IsDigit))
                return (null, "The account number is not valid.");
            (method.RoutingNumber, method.AccountNumber) = (routing, request.AccountNumber);
        }
        else
            return (null, "Choose a card or a bank account.");
        return (method, null);
    }

    internal static BillingAccount Account(Store store, Member member) =>
        store.Get<BillingAccount>("billingAccounts").FirstOrDefault(a => a.Id == member.Id) ?? new BillingAccount { Id = member.Id, MemberSince = DateTime.Today };

    public void Map(WebApplication app)
    {
        app.MapGet("/billing/invoices", (HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } member)
                return Error(401, "Please sign in.");
            lock (store)
            {
                var invoices = store.Get<Invoice>("invoices").Where(i => i.MemberId == member.Id).ToList();
                var account = Account(store, member);
                return Results.Ok(new[]
                {
                    new
                    {
                        Invoices = invoices.Select(i => new { i.Id, i.Description, i.Amount, TotalAmountRemaining = i.Remaining, i.TransactionDate }),
                        ValidationStatus = new { account.MembershipPlanType, PendingDraft = false }
                    }
                });
            }
        });

        app.MapGet("/billing/next-invoice", (HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } member)
                return Error(401, "Please sign in.");
            lock (store)
            {
                var account = Account(store, member);
                return Results.Ok(new[] { new { TotalAmountDue = account.MonthlyFee, DueDate = account.NextBillDate } });
            }
        });

        app.MapGet("/billing/overdue", (HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } member)
                return Error(401, "Please sign in.");
            lock (store)
            {
                var open = store.Get<Invoice>("invoices").Where(i => i.MemberId == member.Id && i.Remaining > 0).ToList();
                // Nothing open answers no overdue payments at all.
                return open.Count == 0 ? Results.Ok() : Results.Ok(new { OverallTotal = open.Sum(i => i.Remaining), OverdueAmount = open.Sum(i => i.Remaining), PendingDraft = false });
            }
        });

        app.MapGet("/billing/schedule", (HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } member)
                return Error(401, "Please sign in.");
            lock (store)
            {
                var account = Account(store, member);
                return Results.Ok(new
                {
                    MonthlyFrequencyPayment = account.MonthlyFee.ToString("C2", System.Globalization.CultureInfo.GetCultureInfo("en-US")),
                    MonthlyFrequencyPaymentDate = account.NextBillDate.ToString("MM/dd/yyyy"),
                    AnnualFrequencyPayment = account.AnnualFee.ToString("C2", System.Globalization.CultureInfo.GetCultureInfo("en-US")),
                    AnnualFrequencyPaymentDate = account.AnnualFeeDate.ToString("MM/dd/yyyy")
                });
            }
        });

        app.MapGet("/billing/payment-methods", (HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } member)
                return Error(401, "Please sign in.");
            lock (store)
            {
                var methods = store.Get<StoredPaymentMethod>("paymentMethods").Where(p => p.MemberId == member.Id).ToList();
                return Results.Ok(new
                {
                    Recurring = Method(methods.FirstOrDefault(p => p.Slot == "Recurring")),
                    Backup = Method(methods.FirstOrDefault(p => p.Slot == "Backup")),
                    Prepaid = Method(methods.FirstOrDefault(p => p.Slot == "Prepaid"))
                });
            }
        });

        // Adds a method to a slot (Recurring or Backup), replacing the one there.
        app.MapPost("/billing/payment-methods", (HttpContext context, Store store, PaymentMethodRequest request) =>
        {
            if (Auth.Member(context) is not { } member)
                return Error(401, "Please sign in.");
            if (request.Slot is not ("Recurring" or "Backup" or "Prepaid"))
                return Error(400, "Choose where the payment method goes.");
            if (string.IsNullOrWhiteSpace(request.FirstName) || string.IsNullOrWhiteSpace(request.LastName))
                return Error(400, "Enter the first and last name.");
            var (method, problem) = NewMethod(member, request);
            if (problem is not null)
                return Error(400, problem);
            lock (store)
            {
                var methods = store.Get<StoredPaymentMethod>("paymentMethods");
                methods.RemoveAll(p => p.MemberId == member.Id && p.Slot == request.Slot);
                methods.Add(method);
            }
            return Results.Ok(Method(method));
        });

        // The member's billing at the billing service: the ways their club takes payments (a card
        // terminal or a bank draft) and the contact details billed.
        app.MapGet("/billing/customer", (HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } member)
                return Error(401, "Please sign in.");
            var adapter = Account(store, member).TransactionAdapter;
            return Results.Ok(new
            {
                AvailablePaymentMethods = new[] { new { TransactionAdapter = adapter, PaymentMethod = adapter == "DejavooBio" ? "BankAccount" : "Card" } },
                BillingData = new { member.FirstName, member.LastName, member.Email }
            });
        });

        // The customer's payment (the recurring method) entered anew; the customer is the member. Payment method 1 is a bank account, 2 a card (expiry as MMYY).
        app.MapPost("/billing/customers/{customerId}/payment", (HttpContext context, Store store, string customerId, CustomerPaymentRequest request) =>
        {
            if (Auth.Member(context) is not { } member)
                return Error(401, "Please sign in.");
            if (customerId != member.Id)
                return Error(404, "That customer is not on file.");
            var methods = request.PaymentMethods;
            var info = methods?.BillingInformation;
            var card = methods?.CardPayment;
            var bank = methods?.BankPayment;
            var expiry = card?.CardExpiryDate ?? "";
            var (method, problem) = NewMethod(member, methods?.PaymentMethod == 1
                ? new PaymentMethodRequest("Recurring", "Bank", null, null, null, bank?.FirstName, bank?.LastName, bank?.RoutingNumber, bank?.AccountNumber)
                : new PaymentMethodRequest("Recurring", "Card", card?.CardNumber, expiry.Length == 4 ? expiry[..2] : null, expiry.Length == 4 ? expiry[2..] : null,
                    info?.FirstName, info?.LastName, null, null));
            if (problem is not null)
                return Error(400, problem);
            lock (store)
            {
                var stored = store.Get<StoredPaymentMethod>("paymentMethods");
                stored.RemoveAll(p => p.MemberId == member.Id && p.Slot == "Recurring");
                stored.Add(method);
            }
            return Results.Ok(Method(method));
        });

        // Makes the method the recurring one; the recurring one before it becomes the backup.
        app.MapPost("/billing/payment-methods/{id}/recurring", (HttpContext context, Store store, string id) =>
        {
            if (Auth.Member(context) is not { } member)
                return Error(401, "Please sign in.");
            lock (store)
            {
                var methods = store.Get<StoredPaymentMethod>("paymentMethods").Where(p => p.MemberId == member.Id).ToList();
                if (methods.FirstOrDefault(p => p.Id == id) is not { } method)
                    return Error(404, "That payment method is not on file.");
                if (methods.FirstOrDefault(p => p.Slot == "Recurring" && p != method) is { } recurring)
                    recurring.Slot = method.Slot;
                method.Slot = "Recurring";
                return Results.Ok(Method(method));
            }
        });

        // Charges the card given, or the recurring method when none is given; the amount pays the
        // oldest open invoices first.
        app.MapPost("/billing/payments", (HttpContext context, Store store, PaymentRequest request) =>
        {
            if (Auth.Member(context) is not { } member)
                return Error(401, "Please sign in.");
            lock (store)
            {
                var open = store.Get<Invoice>("invoices").Where(i => i.MemberId == member.Id && i.Remaining > 0).OrderBy(i => i.TransactionDate).ToList();
                if (request.Amount <= 0)
                    return Error(400, "Enter an amount greater than zero.");
                if (request.Amount > open.Sum(i => i.Remaining))
                    return Error(400, "The amount is more than the balance due.");
                string number;
                if (!string.IsNullOrEmpty(request.CardNumber))
                {
                    number = new string(request.CardNumber.Where(char.IsDigit).ToArray());
                    if (CheckCard(number, request.ExpirationMonth, request.ExpirationYear) is { } problem)
                        return Error(400, problem);
                }
                else if (store.Get<StoredPaymentMethod>("paymentMethods").FirstOrDefault(p => p.MemberId == member.Id && p.Slot == "Recurring") is { } recurring)
                    number = recurring.CardNumber ?? recurring.AccountNumber;
                else
                    return Error(400, "There is no payment method on file.");
                if (store.Get<DeclinedCard>("declinedCards").Any(d => d.Id == number))
                    return Error(402, "Your card was declined. Please use another card.");

                var left = request.Amount;
                foreach (var invoice in open)
                {
                    var paid = Math.Min(left, invoice.Remaining);
                    invoice.Remaining -= paid;
                    left -= paid;
                }
                var entry = new HistoryEntry
                {
                    Id = Guid.NewGuid().ToString("N")[..8], MemberId = member.Id, Date = DateTime.Now, Amount = request.Amount,
                    Type = "Payment", Description = "Balance payment", LastFour = number[^4..]
                };
                store.Get<HistoryEntry>("billingHistory").Add(entry);
                return Results.Ok(new { Amount = request.Amount.ToString("C2", System.Globalization.CultureInfo.GetCultureInfo("en-US")), ConfirmationNumber = entry.Id });
            }
        });

        app.MapGet("/billing/membership", (HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } member)
                return Error(401, "Please sign in.");
            lock (store)
                return Results.Ok(new
                {
                    Info = new { Account(store, member).MemberSince },
                    Memberships = store.Get<Membership>("memberships").Where(m => m.MemberId == member.Id).Select(m => new { MembershipId = m.Id, MembershipPlanName = m.Plan })
                });
        });

        app.MapGet("/billing/history", (HttpContext context, Store store) =>
        {
            if (Auth.Member(context) is not { } member)
                return Error(401, "Please sign in.");
            lock (store)
                return Results.Ok(store.Get<HistoryEntry>("billingHistory").Where(h => h.MemberId == member.Id).OrderByDescending(h => h.Date).ToList());
        });

        // The history of the days from..to as a CSV file; membershipOnly leaves out what is not a membership fee or payment.
        app.MapGet("/billing/history/download", (HttpContext context, Store store, DateTime from, DateTime to, bool membershipOnly) =>
        {
            if (Auth.Member(context) is not { } member)
                return Error(401, "Please sign in.");
            if (to < from)
                return Error(400, "The end of the range comes before its start.");
            var csv = new StringBuilder("Date,Type,Description,Amount\n");
            lock (store)
                foreach (var h in store.Get<HistoryEntry>("billingHistory")
                             .Where(h => h.MemberId == member.Id && h.Date.Date >= from.Date && h.Date.Date <= to.Date && (!membershipOnly || h.Type is "Payment" or "MonthlyDues" or "AnnualFee"))
                             .OrderBy(h => h.Date))
                    csv.Append($"{h.Date:yyyy-MM-dd},{h.Type},{h.Description},{h.Amount:0.00}\n");
            return Results.Text(csv.ToString(), "text/csv");
        });
    }
}
