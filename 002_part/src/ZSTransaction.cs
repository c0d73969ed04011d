/*
 * Parses purchase transaction data from JSON into ZSTransaction objects, either one object or a
 * list, with transactionFromDictionary doing the field mapping for both paths. Numeric fields
 * accept any value whose text parses as an int.
 */
using System.Collections.Generic;
using Prime31;

[System.Serializable]
public class ZSTransaction
{
    /// <summary>
    /// The member order sets the numeric codes read from the "state" key: 0 Purchasing, 1 Success,
    /// 2 Failed.
    /// </summary>
    public enum ZSTransactionState
    {
        Purchasing,
        Success,
        Failed
    };
    public string productIdentifier;
    public string transactionIdentifier;
    public string customParam;
    public int unitPrice;
    public int quantity;
    public ZSTransactionState state;
    public string error;

    public static List<ZSTransaction> transactionsFromJson( string json )
    {
        List<ZSTransaction> list = new List<ZSTransaction>();
        List<object> array = JsonExtensions.listFromJson( json );
        // A null parse result gives an empty list rather than an error.
        if( array == null )
            return list;
        // Each element must be a Dictionary<string,object>; any other element throws at the cast.
        foreach( Dictionary<string,object> dict in array )
        {
            list.Add( transactionFromDictionary( dict ) );
        }
        return list;
    }

    public static ZSTransaction transactionFromJson( string json )
    {
        var obj = JsonExtensions.dictionaryFromJson( json );
        // Unparsable input gives a default transaction: null strings, zero numbers and state
        // Purchasing.
        if( obj == null )
            return new ZSTransaction();
        return transactionFromDictionary( obj );
    }


    public static ZSTransaction transactionFromDictionary( Dictionary<string,object> dict )
    {
        var entity = new ZSTransaction();
        if( dict.ContainsKey( "productIdentifier" ) )
            entity.productIdentifier = dict["productIdentifier"].ToString();
        if( dict.ContainsKey( "transactionIdentifier" ) )
            entity.transactionIdentifier = dict["transactionIdentifier"].ToString();
        if( dict.ContainsKey( "customParam" ) )
            entity.customParam = dict["customParam"].ToString();
        // Parsed from the value's text, so 3 and "3" both work but "2.5" throws FormatException.
        if( dict.ContainsKey( "quantity" ) )
            entity.quantity = int.Parse(dict["quantity"].ToString());
        // The int is cast without a range check, so a state of 5 is stored as an unnamed enum
        // value.
        if( dict.ContainsKey( "state" ) )
            entity.state = (ZSTransactionState)int.Parse(dict["state"].ToString());
        if( dict.ContainsKey( "unitPrice" ) )
            entity.unitPrice = int.Parse(dict["unitPrice"].ToString());
        if( dict.ContainsKey( "error" ) )
            entity.error = dict["error"].ToString();
        return entity;
    }


    public override string ToString()
    {
        // customParam is not included in this text.
        return string.Format( "<ZSTransaction> ID: {0}, unitPrice: {1}, quantity: {2}, transactionIdentifier: {3}, transactionState: {4}, error: {5}",
                             productIdentifier, unitPrice, quantity, transactionIdentifier, state, error );
    }

}
