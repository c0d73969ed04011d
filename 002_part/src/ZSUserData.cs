/*
 * Holds role, account and payment details that ZSInterface.submitUserData sends to the native SDK
 * as the JSON text built by toJson. The constructor gives every field a known starting value, and
 * toJson turns each field into one string entry of a flat object, so the native side always
 * receives the full set of keys.
 */
using System.Collections.Generic;
using System.Globalization;
using Prime31;

[System.Serializable]
public class ZSUserData
{
    public int roleId;			    //角色id
    public string roleName;			//角色名
    public int roleLv;				//角色等级
    public int zoneId;				//服务器id
    public string zoneName;			//服务器名称
    public int money;				//角色游戏币余额
    public string gangName;			//公会名
    public string accountId;        //登陆帐号
    public string accountName;		//帐号昵称，与登陆帐号名不一定一样
    public int roleSex;             //0-男，1-女
    public int vipLevel;            //VIP等级
    public int vipExp;              //VIP经验值
    public long gold;				    //游戏币(gold)
    public int fightVal;            //战力值
    public string profession;       //角色职业
    public string sign;				//签名
    public int timeStamp;           //发起的时间戳(一般是真实的秒时间戳，如果有不同时区差得自己处理)
    public string appId;            //游戏id
    public int channel;             //渠道id
    public string orderId;			//订单号
    public string iapId;            //充值平台商品Id
    public string iapDes;           //充值平台商品描述
    public double currencyAmount;	//真实货币额度，美元计价。
    public int currencyType;        //真实货币类型（根据充值平台差异而不同）
    public int platformId;          //充值平台ID
    public int accessType;          //1-测试充值，2-沙盒充值，3-真实充值
    public double virtualMoney;     //游戏币充值额度（充值后角色实际增加的货币数量）
    public double virtualMoneyEx;   //游戏币外汇充值额度（充值后角色实际增加的货币数量）
    public string ip;				//付费时用来计算价格的，最好提供付费的ip.

    /// <summary>
    /// Strings start as "" rather than null, so a freshly built instance writes "" for every text
    /// key and numeric keys as "0".
    /// </summary>
    public ZSUserData()
    {
        roleId = 0;
        roleName = string.Empty;
        roleLv = 0;
        zoneId = 0;
        zoneName = string.Empty;
        money = 0;
        gangName = string.Empty;
        accountId = string.Empty;
        accountName = string.Empty;
        roleSex = 0;                
        vipLevel = 0;           
        vipExp = 0;             
        gold = 0;				   
        fightVal = 0;           
        profession = string.Empty;      
        sign = string.Empty;				
        timeStamp = 0;          
        appId = string.Empty;           
        channel = 0;            
        orderId = string.Empty;			
        iapId = string.Empty;           
        iapDes = string.Empty;          
        currencyAmount = 0;	   
        currencyType = 0;       
        platformId = 0;         
        accessType = 0;         
        virtualMoney = 0;   
        virtualMoneyEx = 0;   
        ip = string.Empty;				
    }

    /// <summary>
    /// Builds a flat JSON object in which every number is stored as text. Doubles use the invariant
    /// culture, so 1.5 comes out as "1.5" in every locale. Each key is added once, and a
    /// duplicate key would throw.
    /// </summary>
    public string toJson()
    {
        // Keys are the field names exactly as spelled here, including their capitalisation.
        Dictionary<string,string> dict = new Dictionary<string,string>();
        dict.Add( "roleId", roleId.ToString() );
        dict.Add( "roleName", roleName );
        dict.Add( "roleLv", roleLv.ToString() );
        dict.Add( "zoneId", zoneId.ToString() );
        dict.Add( "zoneName", zoneName );
        dict.Add( "money", money.ToString() );
        dict.Add( "gangName", gangName );
        dict.Add( "accountId", accountId );
        dict.Add( "accountName", accountName );
        dict.Add( "roleSex", roleSex.ToString() );
        dict.Add( "vipLevel", vipLevel.ToString() );
        dict.Add( "vipExp", vipExp.ToString() );
        // gold is a long, unlike money, so values beyond the int range are written in full, e.g.
        // 5000000000 becomes "5000000000".
        dict.Add( "gold", gold.ToString() );
        dict.Add( "fightVal", fightVal.ToString() );
        dict.Add( "profession", profession );
        dict.Add( "sign", sign );
        dict.Add( "timeStamp", timeStamp.ToString() );
        dict.Add( "appId", appId );
        dict.Add( "channel", channel.ToString() );
        dict.Add( "orderId", orderId );
        dict.Add( "iapId", iapId );
        dict.Add( "iapDes", iapDes );
        dict.Add( "currencyAmount", currencyAmount.ToString(CultureInfo.InvariantCulture) );
        dict.Add( "currencyType", currencyType.ToString() );
        dict.Add( "platformId", platformId.ToString() );
        dict.Add( "accessType", accessType.ToString() );
        dict.Add( "virtualMoney", virtualMoney.ToString(CultureInfo.InvariantCulture) );
        dict.Add( "virtualMoneyEx", virtualMoneyEx.ToString(CultureInfo.InvariantCulture) );
        dict.Add( "ip", ip.ToString() );
        // The returned text is what submitUserData passes to Dispatch as its single argument.
        return JsonExtensions.toJson( dict );
    }
}
