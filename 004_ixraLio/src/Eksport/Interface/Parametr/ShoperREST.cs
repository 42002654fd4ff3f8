/*
 * Copies product parameters from the ERP side into a shop over its REST API, and reads them back.
 * For an export, it authorises a connection and finds the product by stock code. It then looks up
 * or creates each parameter group, merging duplicates and linking the product's category. Next it
 * looks up each attribute, extending it with new option values or creating it. Finally it rebuilds
 * the product's attribute map and sends it in one PUT. Groups and their attributes are cached in
 * the static group_ids list, which all instances share and which survives between calls, so later
 * products reuse earlier lookups; Pobierz walks every product and maps its filled attribute values
 * back to named parameters.
 */
using CsvHelper;
using bralaVik.Helpers.New;
using lormeVan;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Attributes;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Categories;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.AttributeGroups;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.Attributes;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.Products;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.AttributeGroups;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Producers;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Products;
using ixraLio.ERP.web;
using HtmlAgilityPack;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Linq;
using System.Diagnostics;
using System.Linq;

namespace ixraLio.Eksport.Interface.Parametr
{
    /// <summary>
    /// Implements IParametr for the shop. Callers fill Wejscie before calling the export or read
    /// methods. Problems are not thrown out of Dokladnie's export block or out of Pobierz; they are
    /// appended to evLog as entries carrying the shop settings id and, where known, the SKU.
    /// </summary>
    internal class ShoperREST : IParametr
    {
        /// <summary>
        /// Supplies the connection string, shop settings id, login, password and URL used to open
        /// the REST connection, and, for the parameterless Dokladnie, the single parameter to send.
        /// </summary>
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        /// <summary>
        /// Collects error, warning and information entries produced during a call; it is never
        /// cleared here, so entries from several calls on one instance accumulate.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }


        /// <summary>
        /// Creates all three properties up front so the methods can use Wejscie and add to evLog
        /// without null checks.
        /// </summary>
        public ShoperREST()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
        }
        /// <summary>
        /// Process-wide cache of attribute groups by name, each with the attributes fetched or
        /// created so far. Being static, it outlives any instance and is only re-created when null.
        /// A group found here is not queried on the shop again, so its categories are updated only
        /// the first time a group name is seen in the process.
        /// </summary>
        public static List<Grupa> group_ids = new List<Grupa>();
        /// <summary>
        /// Wraps Wejscie.Parametr into a one-element list with an empty upload file and forwards to
        /// the list overload. Group name and IsText are left at ParametrHelper's defaults; an empty
        /// group name is replaced by the default group there.
        /// </summary>
        public bool Dokladnie()
        {
            List<ParametrHelper> parametry1 = new List<ParametrHelper>();
            parametry1.Add(new ParametrHelper() { Dystrybutor = Wejscie.Parametr.Dystrybutor, Parametr = Wejscie.Parametr.Nazwa, PlikUpload = string.Empty, Symbol = Wejscie.Parametr.Symbol, Wartosc = Wejscie.Parametr.Wartosc });

            return Dokladnie(parametry1);
        }

        /// <summary>
        /// Asks the shop for products filtered by stock code and returns the first match, or null
        /// when the list comes back empty; the caller still checks product_id.
        /// </summary>
        ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.Product GetProduct(string _code, Shops.ShoperREST conn)
        {

            ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.Products.Filters filters = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.Products.Filters();
            filters.stock_code = _code;
            List<ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.Product> products_ = conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.List, ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.Product>("products", SendHelperREST.TypeREST.GET, filters);
            products_ = conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.List, ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.Product>("products", SendHelperREST.TypeREST.GET, filters);
            if (products_.Count > 0)
            {
                return products_.FirstOrDefault();
            }


            return null;
        }

        /// <summary>
        /// Removes every group in the list except the one whose id equals idGroupAttribute. For
        /// example, groups 5, 9 and 12 with 5 kept: 9 and 12 are first rewritten with no categories
        /// and then deleted. Request results are ignored.
        /// </summary>
        void DeleteGroup(Shops.ShoperREST conn, int idGroupAttribute, List<ixraLio.Eksport.Shops.Definitions.ShoperRest.AttributeGroups.AttributeGroup> groups)
        {
            foreach (ixraLio.Eksport.Shops.Definitions.ShoperRest.AttributeGroups.AttributeGroup group0_ in groups)
            {
                if (group0_.attribute_group_id != idGroupAttribute)
                {
                    ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.AttributeGroups.AttributeGroup tmp_ = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.AttributeGroups.AttributeGroup();

                    tmp_.name = group0_.name;
                    // Language id 1 is fixed here, as in every group and attribute payload built
                    // in this class.
                    tmp_.lang_id = 1;
                    tmp_.active = true;
                    tmp_.categories = new List<int>();
                    conn.DoRequest<int>("attribute-groups/" + group0_.attribute_group_id, Eksport.SendHelperREST.TypeREST.PUT, tmp_);

                    conn.DoRequest<bool>($"attribute-groups/{group0_.attribute_group_id}", Eksport.SendHelperREST.TypeREST.DELETE, null);

                }
            }
        }
        /// <summary>
        /// Deletes every attribute in the list except the one with id idParam, one DELETE request
        /// each; the results are ignored.
        /// </summary>
        void DeleteParams(Shops.ShoperREST conn, int idParam, List<ixraLio.Eksport.Shops.Definitions.ShoperRest.Attributes.Attribute> parameters)
        {
            foreach (ixraLio.Eksport.Shops.Definitions.ShoperRest.Attributes.Attribute group0_ in parameters)
            {
                if (group0_.attribute_id != idParam)
                {
                    conn.DoRequest<bool>($"attributes/{group0_.attribute_id}", Eksport.SendHelperREST.TypeREST.DELETE, null);

                }
            }
        }
        /// <summary>
        /// Exports all parameters of one product. In order, it resolves the product, ensures each
        /// group exists and is cached, ensures each attribute exists with the needed options,
        /// resets defaults in the default group, then writes the product's attribute map. It
        /// returns the final PUT result, or true when there was nothing to change. A missing
        /// product, a caught exception or an empty cache leads to false.
        /// </summary>
        public bool Dokladnie(List<ParametrHelper> parametry)
        {
            bool eksport = false;
            Shops.ShoperREST conn = new Shops.ShoperREST(Wejscie.ConnStrCalbetro, Wejscie.IdUstawienia);
            // Credentials are set before the forced authorisation, which needs them to obtain
            // access.
            conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url);
            // The SKU comes from the first entry only, so every entry is treated as belonging to
            // the same product. An empty list makes First throw here, outside the try block, so
            // the exception reaches the caller instead of evLog.
            string sku = parametry.First().Symbol;
            ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.Product product_ = this.GetProduct(sku, conn);
            // Only a found product with a positive id is processed; otherwise a "product does not
            // exist" error is logged.
            if ((product_ != null) && (product_.product_id > 0))
            {

                long product_id = product_.product_id;
                if (group_ids == null)
                {
                    group_ids = new List<Grupa>();
                }

                if (product_id > 0)
                {
                    try
                    {
                        ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.Product product = product_;

                        // Entries without a group name are moved into the default group. This
                        // writes back into the caller's ParametrHelper objects.
                        foreach (ParametrHelper buf in parametry.Where(a => string.IsNullOrEmpty(a.NazwaGrupy)))
                        {
                            buf.NazwaGrupy = "calbetro.pl";
                        }
                        // First pass: one iteration per distinct group name, making sure the cache
                        // holds a group entry with the shop's id.
                        foreach (var grParam in parametry.GroupBy(a => a.NazwaGrupy))
                        {
                            #region Group check/create

                            var grupaNazwa = grParam.Key;
                            if (group_ids.Where(a => a.Name == grupaNazwa).Count() == 0)
                            {
                                ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.AttributeGroups.Filters atrGroupFilter = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.AttributeGroups.Filters();
                                atrGroupFilter.name = grupaNazwa;
                                // The shop filter is by name, and the result is then narrowed
                                // again to exact name matches before use.
                                var atrGroups = conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.AttributeGroups.List, ixraLio.Eksport.Shops.Definitions.ShoperRest.AttributeGroups.AttributeGroup>("attribute-groups", SendHelperREST.TypeREST.GET, atrGroupFilter);
                                var existGroup = atrGroups.Where(a => a.name == grupaNazwa).FirstOrDefault();
                                // When the shop holds several groups with this exact name, the
                                // first is kept and the others are detached and deleted through
                                // DeleteGroup.
                                if (atrGroups.Where(a => a.name == grupaNazwa).Count() > 1)
                                {
                                    DeleteGroup(conn, existGroup.attribute_group_id, atrGroups.Where(a => a.name == grupaNazwa).ToList());
                                }
                                // No group with this name exists. A new one is POSTed, attached to
                                // the product's category when that id is positive, and the
                                // returned id is cached.
                                if (existGroup == null)
                                {

                                    ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.AttributeGroups.AttributeGroup newAttributeGroup = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.AttributeGroups.AttributeGroup();
                                    newAttributeGroup.name = grupaNazwa;
                                    newAttributeGroup.lang_id = 1;
                                    newAttributeGroup.active = true;
                                    if (product.category_id != null && product.category_id > 0)
                                    {
                                        newAttributeGroup.categories = new List<int> { product.category_id ?? 0 };
                                    }
                                    var id = conn.DoRequest<int>("attribute-groups", SendHelperREST.TypeREST.POST, newAttributeGroup);
                                    group_ids.Add(new Grupa() { Id = id, Name = grupaNazwa });
                                }
                                else
                                {
                                    // Existing group: it is cached first. The product's category
                                    // is then added to its category list, with a PUT sent only
                                    // when the category was missing. For example, categories [3,
                                    // 7] with product category 9 send [3, 7, 9]; product category
                                    // 7 sends nothing.
                                    group_ids.Add(new Grupa() { Id = existGroup.attribute_group_id, Name = grupaNazwa });
                                    ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.AttributeGroups.AttributeGroup newAttributeGroup = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.AttributeGroups.AttributeGroup();
                                    newAttributeGroup.name = grupaNazwa;
                                    newAttributeGroup.lang_id = 1;
                                    newAttributeGroup.active = true;
                                    // The fetched group's own list is reused, so the Add below
                                    // also changes existGroup.categories.
                                    newAttributeGroup.categories = (existGroup.categories != null && existGroup.categories.Count > 0) ? existGroup.categories : new List<int>();
                                    if (product.category_id != null && product.category_id > 0)
                                    {
                                        if (!newAttributeGroup.categories.Contains((int)product.category_id))
                                        {
                                            newAttributeGroup.categories.Add((int)product.category_id);
                                            conn.DoRequest<int>("attribute-groups/" + existGroup.attribute_group_id, SendHelperREST.TypeREST.PUT, newAttributeGroup);
                                        }
                                    }

                                }
                            }

                            #endregion
                        }

                        #region Param check/create
                        // Second pass: one iteration per group, parameter name and IsText
                        // combination. The same name with different IsText flags forms two keys
                        // that share one attribute lookup.
                        foreach (var grParam in parametry.GroupBy(a => new { GroupName = a.NazwaGrupy, ParametrName = a.Parametr, IsText = a.IsText }))
                        {

                            Int32 group_id = 0;
                            var xGrupa = group_ids.Where(a => a.Name == grParam.Key.GroupName).FirstOrDefault();
                            var paramName = grParam.Key.ParametrName;
                            // Distinct values wanted for this group and parameter across the whole
                            // input. For example, values red, red and blue give [red, blue].
                            var LSparamValues = parametry.Where(a => a.NazwaGrupy == xGrupa.Name && a.Parametr == paramName).GroupBy(a => a.Wartosc).Select(a => a.Key).ToList();


                            if (xGrupa != null)
                            { group_id = xGrupa.Id; }

                            // group_id stays 0 when the group is not in the cache, and the
                            // parameter is then skipped.
                            if (group_id != 0)
                            {
                                List<ixraLio.Eksport.Shops.Definitions.ShoperRest.Attributes.Attribute> atrArray = null;
                                ixraLio.Eksport.Shops.Definitions.ShoperRest.Attributes.Attribute currentParam = null;
                                ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Attributes.Attribute parameter = null;
                                ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.Attributes.Filters filter = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.Attributes.Filters();
                                Int32? atrId = null;
                                // When the cached group has no attribute with this name, all
                                // attributes of the group are fetched from the shop; otherwise the
                                // cached list is used without a request.
                                if (group_ids.Where(x => x.Id == group_id).SelectMany(a => a.Attributes).Where(a => a.name == paramName).FirstOrDefault() == null)
                                {
                                    filter.attribute_group_id = group_id;
                                    atrArray = conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Attributes.List, ixraLio.Eksport.Shops.Definitions.ShoperRest.Attributes.Attribute>("attributes", SendHelperREST.TypeREST.GET, filter);
                                    currentParam = atrArray.Where(a => a.name == paramName).FirstOrDefault();

                                    // Duplicate attributes with this name: the first one is kept
                                    // and the others are deleted through DeleteParams.
                                    if (atrArray.Where(a => a.name == paramName).Count() > 1)
                                    {
                                        DeleteParams(conn, currentParam.attribute_id, atrArray.Where(x => x.name == paramName).ToList());
                                    }
                                    var g_ = group_ids.Where(x => x.Id == group_id).FirstOrDefault();
                                    if (g_ != null)
                                    {
                                        // Fetched attributes not already contained in the cached
                                        // list are appended, so the next parameter in this group
                                        // can be resolved from the cache.
                                        var _list = g_.Attributes.ToList();
                                        group_ids.Where(x => x.Id == group_id).FirstOrDefault().Attributes.AddRange(atrArray.FindAll(x => !_list.Contains(x)));
                                    }
                                }
                                else
                                {
                                    atrArray = xGrupa.Attributes;
                                    currentParam = atrArray.Where(a => a.name == paramName).FirstOrDefault();

                                }
                                // The attribute exists. Only values missing from its options are
                                // added.
                                if (atrArray != null && currentParam != null)
                                {
                                    atrId = currentParam.attribute_id;

                                    ///  EDIT PARAM
                                    var LSnewValues = LSparamValues.GroupJoin(currentParam.options != null ? currentParam.options.Select(o => o.value) : Enumerable.Empty<string>(), s => s, t => t, (s, t) => new { nowe = s, stare = t.Any() }).Where(a => !a.stare).Select(a => a.nowe).ToList();
                                    // Text attributes (type 0) are never updated here. For type 2
                                    // the option list becomes the old options followed by the new
                                    // values. Other positive types are PUT without options.
                                    if ((LSnewValues.Count > 0) && (currentParam.type > 0))
                                    {
                                        parameter = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Attributes.Attribute();
                                        parameter.name = paramName;
                                        parameter.type = currentParam.type;
                                        parameter.attribute_group_id = group_id;
                                        parameter.active = true;
                                        if (currentParam.type == 2)
                                        {
                                            parameter.options = currentParam.options != null ? currentParam.options.Select(a => a.value).ToList() : new List<string>();
                                            parameter.options.AddRange(LSnewValues);
                                        }

                                        // After a successful PUT, the cached entry is replaced by
                                        // a fresh GET, so the final step sees the new options.
                                        if (conn.DoRequest<bool>($"attributes/{atrId}", SendHelperREST.TypeREST.PUT, parameter))
                                        {
                                            xGrupa.Attributes.Remove(currentParam);
                                            var temp = conn.DoRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Attributes.Attribute>($"attributes/{atrId}", SendHelperREST.TypeREST.GET, null);
                                            xGrupa.Attributes.Add(temp);
                                        }
                                    }
                                }
                                else
                                {
                                    // The attribute is missing and is created: type 0 for text,
                                    // type 2 for a value list, with "---" as default. For example,
                                    // values [A, B] give options [A, B, ---]; "---" is not added
                                    // twice when already present.
                                    parameter = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Attributes.Attribute();
                                    parameter.name = paramName;
                                    parameter.type = grParam.Key.IsText ? 0 : 2;
                                    parameter.attribute_group_id = group_id;
                                    parameter.active = true;
                                    parameter.@default = "---";
                                    if (!grParam.Key.IsText)
                                    {
                                        parameter.options = new List<string>();
                                        parameter.options.AddRange(LSparamValues);
                                        if (!parameter.options.Contains("---"))
                                        {
                                            parameter.options.Add("---");
                                        }
                                    }
                                    // This branch is only reached when the attribute was absent
                                    // from the cache, so filter already holds the group id. The
                                    // re-read after a successful POST returns the whole group,
                                    // including the new attribute.
                                    atrId = conn.DoRequest<int>("attributes", SendHelperREST.TypeREST.POST, parameter);
                                    if (atrId != null && atrId > 0)
                                    {
                                        atrArray = conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Attributes.List, ixraLio.Eksport.Shops.Definitions.ShoperRest.Attributes.Attribute>("attributes", SendHelperREST.TypeREST.GET, filter);
                                        if (atrArray != null && atrArray.Count > 0)
                                        {
                                            // Cached entries whose ids came back in the re-read
                                            // are dropped and replaced by the fresh copies, which
                                            // avoids stale duplicates.
                                            xGrupa.Attributes.RemoveAll(a => atrArray.Any(b => b.attribute_id == a.attribute_id));
                                            xGrupa.Attributes.AddRange(atrArray);
                                        }
                                    }
                                }

                            }
                        }
                        #endregion



                        ////domyslna
                        var defGroup = group_ids.Where(a => a.Name == "calbetro.pl").FirstOrDefault();
                        // For list attributes of the default group, a default that is empty, or
                        // that indexes an option other than "---", is reset to "---". The PUT
                        // keeps the option list and appends "---" when it is missing.
                        if (defGroup != null)
                        {
                            // With no cached attributes, the group's attributes are fetched and,
                            // after the loop, appended to the cache.
                            if (defGroup.Attributes == null || defGroup.Attributes.Count == 0)
                            {
                                ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.Attributes.Filters atrGroupFilter = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.Attributes.Filters();
                                atrGroupFilter.attribute_group_id = defGroup.Id;
                                var defAtrs = conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Attributes.List, ixraLio.Eksport.Shops.Definitions.ShoperRest.Attributes.Attribute>("attributes", SendHelperREST.TypeREST.GET, atrGroupFilter);
                                if (defAtrs != null && defAtrs.Count > 0)
                                {
                                    foreach (var item in defGroup.Attributes.Where(a => a.type == 2))
                                    {
                                        bool existVal = false;

                                        int id = 0;
                                        if (string.IsNullOrEmpty(item.@default))
                                        {
                                            existVal = true;
                                        }
                                        else
                                        {
                                            // The default is read as an index into the options
                                            // list. For example, default "0" with options[0] = red
                                            // triggers a reset, while options[0] = --- leaves it
                                            // unchanged. A non-numeric default also leaves it
                                            // unchanged.
                                            if (int.TryParse(item.@default, out id))
                                            {
                                                if (item.options[id].value != "---")
                                                {
                                                    existVal = true;
                                                }
                                            }
                                        }
                                        if (existVal)
                                        {
                                            var param = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Attributes.Attribute();
                                            param.name = item.name;
                                            param.type = item.type;
                                            param.@default = "---";
                                            param.attribute_group_id = defGroup.Id;
                                            param.active = true;
                                            if (param.type == 2)
                                            {
                                                param.options = item.options != null ? item.options.Select(a => a.value).ToList() : new List<string>();

                                                if (!param.options.Contains("---"))
                                                {
                                                    param.options.Add("---");
                                                }
                                            }
                                            conn.DoRequest<bool>($"attributes/{item.attribute_id}", SendHelperREST.TypeREST.PUT, param);
                                        }
                                    }
                                    // The fetched attributes join the cache so the product update
                                    // below can resolve default group parameters.
                                    defGroup.Attributes.AddRange(defAtrs);
                                }
                            }
                            else
                            {
                                // The cached attributes are used directly, with the same reset
                                // rule as above and no fetch.
                                if (defGroup.Attributes != null && defGroup.Attributes.Count > 0)
                                {
                                    foreach (var item in defGroup.Attributes.Where(a => a.type == 2))
                                    {
                                        bool existVal = false;

                                        int id = 0;
                                        if (string.IsNullOrEmpty(item.@default))
                                        {
                                            existVal = true;
                                        }
                                        else
                                        {
                                            if (int.TryParse(item.@default, out id))
                                            {
                                                // An index at or beyond the option count leaves
                                                // existVal false, so nothing is sent. For example,
                                                // default "5" with three options gives no request.
                                                if (item.options.Count() > id && item.options[id].value != "---")
                                                {
                                                    existVal = true;
                                                }
                                            }
                                        }
                                        if (existVal)
                                        {
                                            var param = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Attributes.Attribute();
                                            param.name = item.name;
                                            param.type = item.type;
                                            param.@default = "---";
                                            param.attribute_group_id = defGroup.Id;
                                            param.active = true;
                                            if (param.type == 2)
                                            {
                                                param.options = item.options != null ? item.options.Select(a => a.value).ToList() : new List<string>();

                                                if (!param.options.Contains("---"))
                                                {
                                                    param.options.Add("---");
                                                }
                                            }
                                            // The PUT result is ignored; a failed reset does not
                                            // stop the export.
                                            conn.DoRequest<bool>($"attributes/{item.attribute_id}", SendHelperREST.TypeREST.PUT, param);

                                        }
                                    }
                                }

                            }
                        }

                        ///Dodawanie paramtretow
                        if (group_ids != null && group_ids.SelectMany(a => a.Attributes).Count() > 0)
                        {
                            // The product update is built only when the cache holds at least one
                            // attribute in any group; otherwise the method falls through and
                            // returns false.
                            ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Products.Product prod = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Products.Product();
                            if (prod.attributes == null)
                            {
                                prod.attributes = new Dictionary<string, string>();
                            }
                            // Copies the product's current values, flattening the per-group map
                            // into attribute id to value. Dictionary.Add throws if the same
                            // attribute id appears twice, and the catch below logs that.
                            foreach (var atr in product.attributes)
                            {
                                foreach (var val in atr.Value)
                                {
                                    if (prod.attributes == null)
                                    {
                                        prod.attributes = new Dictionary<string, string>();
                                    }
                                    prod.attributes.Add(val.Key, val.Value);
                                }
                            }

                            // Becomes true once any value is written, so an unchanged product
                            // causes no PUT.
                            bool parametrCheck = false;
                            foreach (ParametrHelper par in parametry)
                            {
                                // The attribute is resolved by group name and parameter name from
                                // the cache. The option must match the wanted value exactly.
                                var atr = group_ids.Where(a => a.Name == par.NazwaGrupy).SelectMany(a => a.Attributes).Where(a => a.name == par.Parametr).FirstOrDefault();
                                var opt = atr?.options?.Where(a => a.value == par.Wartosc).FirstOrDefault();
                                // A list attribute is written only when the value is one of its
                                // options or is empty; an empty value is sent as an empty string.
                                if (atr != null && (opt != null || par.Wartosc == string.Empty))
                                {
                                    if (atr.type == 2)
                                    {
                                        // existOtherValue turns false when the product already
                                        // carries this attribute id. Since prod was copied from
                                        // the product, such ids are present in prod, and the else
                                        // branch replaces their value. The net effect is to set
                                        // the value whether or not the id was there before.
                                        var existOtherValue = true;
                                        foreach (var atrColl in product.attributes)
                                        { foreach (var parColl in atrColl.Value) { if (parColl.Key == atr.attribute_id.ToString()) { existOtherValue = false; } } }
                                        string value = opt?.value != null ? opt.value : string.Empty;
                                        if (
                                            existOtherValue
                                            &&
                                            !prod.attributes.ContainsKey(atr.attribute_id.ToString())
                                            )
                                        {
                                            prod.attributes.Add(atr.attribute_id.ToString(), value);
                                            parametrCheck = true;
                                        }
                                        else
                                        {
                                            if (prod.attributes.ContainsKey(atr.attribute_id.ToString()))
                                            {
                                                prod.attributes.Remove(atr.attribute_id.ToString());
                                                prod.attributes.Add(atr.attribute_id.ToString(), value);
                                                parametrCheck = true;
                                            }
                                        }
                                    }
                                }
                                // Text attributes take the raw value with no option check, using
                                // the same add-or-replace rule.
                                if (atr != null && atr.type == 0)
                                {
                                    var existOtherValue = true;
                                    foreach (var atrColl in product.attributes)
                                    { foreach (var parColl in atrColl.Value) { if (parColl.Key == atr.attribute_id.ToString()) { existOtherValue = false; } } }
                                    if (
                                        existOtherValue
                                        &&
                                        !prod.attributes.ContainsKey(atr.attribute_id.ToString())
                                        )
                                    {
                                        prod.attributes.Add(atr.attribute_id.ToString(), par.Wartosc);
                                        parametrCheck = true;
                                    }
                                    else
                                    {
                                        if (prod.attributes.ContainsKey(atr.attribute_id.ToString()))
                                        {
                                            prod.attributes.Remove(atr.attribute_id.ToString());
                                            prod.attributes.Add(atr.attribute_id.ToString(), par.Wartosc);
                                            parametrCheck = true;
                                        }
                                    }
                                }
                            }
                            // The whole attribute map goes out in one PUT, and its result becomes
                            // the method's return value.
                            if (parametrCheck)
                            {
                                return conn.DoRequest<bool>($"products/{product_id}", SendHelperREST.TypeREST.PUT, prod);
                            }
                            return true;
                        }
                    }
                    catch (Exception err)
                    {
                        // Any failure after the product was found is logged as an error with the
                        // SKU and stack trace, and the method then returns false.
                        this.evLog.Add(new EventLogHelper
                        {
                            ErrMsg = $"Produkt o symbolu *{sku}*. Błąd: {err.Message}.",
                            ShopId = Wejscie.IdUstawienia,
                            SKU = sku,
                            StackTrace = err.StackTrace,
                            Type = EventType.Error
                        });
                    }
                }
            }
            else
            {
                this.evLog.Add(
                new EventLogHelper
                {
                    ErrMsg = string.Format("Produkt o symbolu *{0}* nie istnieje.", sku),
                    ShopId = Wejscie.IdUstawienia,
                    SKU = sku,
                    StackTrace = string.Empty,
                    Type = EventType.Error
                });
            }
            // Reached after a logged error or when the cache holds no attributes; eksport stays
            // false on these paths.
            return eksport;
        }
        /// <summary>
        /// Pairs a parameter value with the id of its group.
        /// </summary>
        private class AtrybutDefinicja
        {
            public string ParametrWartosc { get; set; }
            public Int32 ParametrGrupaId { get; set; }
        }
        public bool Szybko(string xmlString)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.Warning
            });
            return false;
        }
        /// <summary>
        /// Reads all attributes and all products in the shop. It emits one Parametr for each
        /// non-empty attribute value whose id matches a known attribute, with the product's stock
        /// code as symbol and the attribute's name as parameter name.
        /// </summary>
        public List<Parametr> Pobierz()
        {
            List<Parametr> param = new List<Parametr>();
            // On failure, the entries gathered so far are still returned, and the error is logged
            // only as information, without a stack trace.
            try
            {
                Shops.ShoperREST conn = new Shops.ShoperREST(Wejscie.ConnStrCalbetro, Wejscie.IdUstawienia);
                conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                conn.ForceAuthorizationIfNecessary(Wejscie.Url);


                var atrs = conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Attributes.List, ixraLio.Eksport.Shops.Definitions.ShoperRest.Attributes.Attribute>("attributes", SendHelperREST.TypeREST.GET, null, false);
                foreach (ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.Product prod in conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.List, ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.Product>("products", SendHelperREST.TypeREST.GET, null, false))
                {
                    foreach (KeyValuePair<string, Dictionary<string, string>> atr in prod.attributes)
                    {
                        if (atr.Value.Count > 0)
                        {
                            foreach (KeyValuePair<string, string> val in atr.Value)
                            {
                                var atrId = 0;
                                // A key that is not numeric leaves atrId at 0 and matches only an
                                // attribute whose id is 0.
                                int.TryParse(val.Key, out atrId);
                                var atrS = atrs.Where(a => a.attribute_id == atrId).FirstOrDefault();
                                // Values whose attribute id is unknown, or which are empty, are
                                // skipped.
                                if (atrS != null && !string.IsNullOrEmpty(val.Value))
                                {
                                    param.Add(new Parametr()
                                    {
                                        Eksport = true,
                                        Symbol = prod.stock.code,
                                        Nazwa = atrS.name,
                                        Wartosc = val.Value
                                    });
                                }
                            }
                        }
                    }
                }



            }
            catch (Exception err)
            {
                this.evLog.Add(new EventLogHelper
                {
                    ErrMsg = "Pobieranie parametrów. Opis:" + err.Message,
                    ShopId = Wejscie.IdUstawienia,
                    SKU = string.Empty,
                    StackTrace = string.Empty,
                    Type = EventType.Information
                });
            }
            return param;
        }

        /// <summary>
        /// Cache entry for one attribute group: the shop's id, the name it is looked up by, and the
        /// attributes fetched or created under it.
        /// </summary>
        public class Grupa
        {
            public Int32 Id { get; set; }
            public string Name { get; set; }

            public List<ixraLio.Eksport.Shops.Definitions.ShoperRest.Attributes.Attribute> Attributes { get; set; }

            public Grupa()
            {

                // Starts with an empty list, so the lookups, AddRange and RemoveAll in Dokladnie
                // work without null checks.
                this.Attributes = new List<ixraLio.Eksport.Shops.Definitions.ShoperRest.Attributes.Attribute>();
            }
        }
    }
}
