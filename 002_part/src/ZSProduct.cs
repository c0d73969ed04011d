/*
 * Parses a JSON list of store products into ZSProduct objects, mapping the localized title and
 * description keys onto title and description.
 */
using System;
using System.Collections.Generic;
using Prime31;

[System.Serializable]
public class ZSProduct
{
    public string productIdentifier;
    public string title;
    public string description;
    public string price;

    /// <summary>
    /// Each element of the outer list must itself be a string holding a JSON object, which is
    /// parsed a second time; a non-string element makes the foreach cast throw.
    /// </summary>
    public static List<ZSProduct> productsFromJson( string json )
    {
        List<ZSProduct> list = new List<ZSProduct>();
        List<object> array = JsonExtensions.listFromJson( json );
        foreach( string obj in array )
        {
            list.Add( productFromDictionary( JsonExtensions.dictionaryFromJson( obj ) ) );
        }
        return list;
    }


    /// <summary>
    /// Keys that are absent leave their field null; price is kept as text, not parsed.
    /// </summary>
    public static ZSProduct productFromDictionary( Dictionary<string,object> ht )
    {
        ZSProduct entity = new ZSProduct();
        if( ht.ContainsKey( "productIdentifier" ) )
            entity.productIdentifier = ht["productIdentifier"].ToString();
        if( ht.ContainsKey( "localizedTitle" ) )
            entity.title = ht["localizedTitle"].ToString();
        if( ht.ContainsKey( "localizedDescription" ) )
            entity.description = ht["localizedDescription"].ToString();
        if( ht.ContainsKey( "price" ) )
            entity.price = ht["price"].ToString();
        return entity;
    }


    public override string ToString()
    {
        return string.Format( "<ZSProduct>\nID: {0}\ntitle: {1}\ndescription: {2}\nprice: {3}",
                             productIdentifier, title, description, price );
    }

}
