/*
 * Checks the JSON readers of ZSLoginData, ZSProduct and ZSTransaction. It checks which keys fill
 * which fields, that absent keys leave fields null, and what comes back when the text has the
 * wrong shape.
 */
using System.Collections.Generic;
using Xunit;

public class ZSDataTests
{
    [Fact]
    public void LoginDataReadsItsKeysAndLeavesMissingOnesUnset()
    {
        ZSLoginData login = ZSLoginData.loginDataFromJson("""{"accountId":"acc-42","error":"expired"}""");

        // nickName is absent from the JSON, so it stays null rather than becoming empty text.
        Assert.Equal(("acc-42", "expired", (string)null), (login.accountId, login.error, login.nickName));
    }

    [Fact]
    public void ProductsAreReadFromAnArrayOfJsonTexts()
    {
        List<ZSProduct> products = ZSProduct.productsFromJson(
            """["{\"productIdentifier\":\"gems_100\",\"localizedTitle\":\"100 Gems\",\"localizedDescription\":\"A pouch\",\"price\":\"4.99\"}", "{\"productIdentifier\":\"gems_500\"}"]""");

        Assert.Equal(2, products.Count);
        // The keys localizedTitle and localizedDescription land in title and description.
        Assert.Equal(("gems_100", "100 Gems", "A pouch", "4.99"),
            (products[0].productIdentifier, products[0].title, products[0].description, products[0].price));
        Assert.Equal(("gems_500", (string)null, (string)null), (products[1].productIdentifier, products[1].title, products[1].price));
    }

    [Fact]
    public void TransactionsAreReadFromAListAndAnythingElseGivesNone()
    {
        List<ZSTransaction> transactions = ZSTransaction.transactionsFromJson(
            """[{"productIdentifier":"gems_100","transactionIdentifier":"txn-1","customParam":"c-1","unitPrice":499,"quantity":2,"state":1,"error":"late"}, {}]""");

        Assert.Equal(2, transactions.Count);
        ZSTransaction t = transactions[0];
        Assert.Equal(("gems_100", "txn-1", "c-1", 499, 2, ZSTransaction.ZSTransactionState.Success, "late"),
            (t.productIdentifier, t.transactionIdentifier, t.customParam, t.unitPrice, t.quantity, t.state, t.error));
        // An empty object still yields a transaction with null fields, so the count is two.
        Assert.Null(transactions[1].productIdentifier);
        // A JSON object where an array is expected gives an empty list rather than null.
        Assert.Empty(ZSTransaction.transactionsFromJson("""{"state":1}"""));
    }

    [Fact]
    public void ATransactionIsReadFromAnObjectAndAnythingElseGivesAnEmptyOne()
    {
        ZSTransaction failed = ZSTransaction.transactionFromJson("""{"productIdentifier":"gems_500","state":2}""");
        ZSTransaction empty = ZSTransaction.transactionFromJson("[]");

        Assert.Equal(("gems_500", ZSTransaction.ZSTransactionState.Failed, (string)null), (failed.productIdentifier, failed.state, failed.error));
        // A JSON array where an object is expected gives a transaction with null fields and state
        // Purchasing.
        Assert.Equal(((string)null, ZSTransaction.ZSTransactionState.Purchasing), (empty.productIdentifier, empty.state));
    }
}
