/*
 * Describes one page of shipping methods, plus nested shapes for countries and per-shipping
 * payment costs. Most shipping fields are strings, even those holding numbers or flags.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Shippings
{
    // Deserialize the JSON using List<T>
[System.Reflection.Obfuscation]
public class List
{
    public int count { get; set; }
    public int pages { get; set; }
    public int page { get; set; }

    public List<Shipping> list { get; set; }
}
/// <summary>
/// Only shipping_id and tax_id are ints; cost, weights, order and flags such as visible and active
/// are strings and need parsing before numeric or boolean use.
/// </summary>
[System.Reflection.Obfuscation]
public class Shipping
{
	public int shipping_id { get; set; }
	public string cost { get; set; }
	public string depend_on_w { get; set; }
	public int tax_id { get; set; }
	public string zone_id { get; set; }
	public string max_weight { get; set; }
	public string min_weight { get; set; }
	public string free_shipping { get; set; }
	public string order { get; set; }
	public string pkwiu { get; set; }
	public string max_cost { get; set; }
	public string visible { get; set; }
	public string mobile { get; set; }
	public string engine { get; set; }
	public string callback_url { get; set; }
	public string name { get; set; }
	public string url { get; set; }
	public string description { get; set; }
	public string vendor_description { get; set; }
	public string active { get; set; }
	public string is_default { get; set; }
	public string lang_id { get; set; }
}
[System.Reflection.Obfuscation]
public class Countries
{
	public string _179 { get; set; }
}

/// <summary>
/// cost is a string while percent is a bool, so the JSON must supply a boolean-compatible value for
/// percent.
/// </summary>
[System.Reflection.Obfuscation]
public class Payment
{
	public string cost { get; set; }
	public bool percent { get; set; }
	public int payment_id { get; set; }
}
}
