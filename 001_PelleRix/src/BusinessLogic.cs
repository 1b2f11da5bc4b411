/*
 * Stores the .NET type of each data column, grouped by table name, in one static dictionary and
 * reads it without changing it. GetDataType looks up a column by name across every table and falls
 * back to string. GetTableTypes returns the whole column map of one table. The nested enums give
 * the order and purchase kinds and states that some columns use. No call order is needed, because
 * the dictionary is filled when the class is first used.
 */
using System;
using System.Collections.Generic;

namespace PelleRix
{
    /// <summary>
    /// Holds no instance state. Both methods read the single static dictionary below.
    /// </summary>
    public static class BusinessLogic
    {
        /// <summary>
        /// The outer key is a table name and the inner key is a lowercase column name. Each value
        /// is a System.Type stored as object. Both levels use the default string comparer, which is
        /// ordinal and case-sensitive, so "productno" matches but "ProductNo" does not. Many column
        /// names repeat across tables, mostly with the same type. The exceptions are "ordertype"
        /// and "orderstatus", which are typeof(Enum) under Order but the nested enums under the
        /// other order tables, and "useserialno", which is bool in the list-line tables but string
        /// in the stock count tables.
        /// </summary>
        static IDictionary<string, IDictionary<string, object>> dataTypes = new Dictionary<string, IDictionary<string, object>>()
        {
            {
                "Unit", new Dictionary<string, object>() {
                    { "productno", typeof(string)},
                    { "gtin", typeof(string)},
                    { "price", typeof(double)},
                    { "unit", typeof(int)},
                    { "unitname", typeof(string)},
                    { "factor", typeof(double)},
                }
            },
            {
                "Project", new Dictionary<string, object>() {
                    { "projectno", typeof(string)},
                    { "name", typeof(string)},
                    { "customerno", typeof(string)},
                }
            },
            {
                "Product" , new Dictionary<string, object>() {
                    { "productno", typeof(string) },
                    { "productname", typeof(string) },
                    { "gtin", typeof(string) },
                    { "price", typeof(double) },
                    { "cost", typeof(double) },
                    { "location", typeof(string) },
                    { "unit", typeof(int) },
                    { "unitname", typeof(string) },
                    { "warehouse", typeof(string) },
                    { "stockquantity", typeof(double) },
                    { "reservedquantity", typeof(double) },
                    { "freequantity", typeof(double) },
                    { "poquantity", typeof(double) },
                    { "pickingquantity", typeof(double) },
                    { "supplierproductno", typeof(string) },
                    { "productgroup1", typeof(string) },
                    { "productgroupname1", typeof(string) },
                    { "productgroup2", typeof(string) },
                    { "productgroupname2", typeof(string) },
                    { "productgroup3", typeof(string) },
                    { "productgroupname3", typeof(string) },
                    { "lastmodified", typeof(string) },
                }
            },
            {
                "ProductGroup", new Dictionary<string, object>() {
                    { "productgroup", typeof(string) },
                    { "productgroupname", typeof(string) },
                    { "productgrouplevel", typeof(int) },
                    { "productgroupparent", typeof(int) },
                }
            },
            {
                "Contact", new Dictionary<string, object>() {
                    { "contact", typeof(string) },
                    { "name", typeof(string) },
                    { "customerno", typeof(string) },
                    { "customername", typeof(string) },
                    { "title", typeof(string) },
                }
            },
            {
                "Customer", new Dictionary<string, object>() {
                    { "customerno", typeof(string) },
                    { "customername", typeof(string) },
                    { "address", typeof(string) },
                    { "postcode", typeof(string) },
                    { "city", typeof(string) },
                    { "country", typeof(string) },
                    { "deladdress", typeof(string) },
                    { "delpostcode", typeof(string) },
                    { "delcity", typeof(string) },
                    { "delcountry", typeof(string) },
                    { "creditlimit", typeof(double) },
                    { "creditstauts", typeof(int) },
                    { "phone", typeof(string) },
                }
            },            {
                "OrderLock", new Dictionary<string, object>() {
                    { "routine", typeof(string) },
                    { "orderids", typeof(string) },
                }
            },            {
                "Order", new Dictionary<string, object>() {
                    { "orderno", typeof(string) },
                    { "date", typeof(string) },
                    { "deldate", typeof(string) },
                    { "ordertype", typeof(Enum) },
                    { "orderstatus", typeof(Enum) },
                    { "customerno", typeof(string) },
                    { "customername", typeof(string) },
                    { "warehouse", typeof(string) },
                    { "delname", typeof(string) },
                    { "deladdress", typeof(string) },
                    { "delpostcode", typeof(string) },
                    { "delcity", typeof(string) },
                    { "orderlines", typeof(int) },
                    { "remainingpickquantity", typeof(double) },
                    { "totalprice", typeof(double) },
                    { "totaltax", typeof(double) },
                    { "ourref", typeof(string) },
                    { "yourref", typeof(string) },
                    { "custpo", typeof(string) },
                    { "contact", typeof(string) },
                    { "contactname", typeof(string) },
                    { "project", typeof(string) },
                    { "projectname", typeof(string) },
                    { "employee", typeof(string) },
                    { "employeename", typeof(string) },
                    { "locked", typeof(bool) },
                    { "lockedby", typeof(string) },
                    { "colorcode", typeof(string) },
                }
            },
            {
                "Orderline", new Dictionary<string, object>() {
                    { "orderno", typeof(string) },
                    { "orderline", typeof(int) },
                    { "productno", typeof(string) },
                    { "productname", typeof(string) },
                    { "location", typeof(string) },
                    { "warehouse", typeof(string) },
                    { "deldate", typeof(string) },
                    { "comment", typeof(string) },
                    { "price", typeof(double) },
                    { "quantity", typeof(double) },
                    { "freequantity", typeof(double) },
                    { "reservedquantity", typeof(double) },
                    { "pickingquantity", typeof(double) },
                    { "pickedquantity", typeof(double) },
                    { "discount1", typeof(double) },
                    { "discount2", typeof(double) },
                    { "discount3", typeof(double) },
                    { "unit", typeof(int) },
                    { "unitname", typeof(string) },
                    { "unitfactor", typeof(double) },
                    { "gtin", typeof(string) },
                    { "plu", typeof(string) },
                    { "project", typeof(string) },
                    { "projectname", typeof(string) },
                }
            },
            {
                "Pickinglist", new Dictionary<string, object>() {
                    { "importid", typeof(string) },
                    { "orderno", typeof(string) },
                    { "pickinglist", typeof(string) },
                    { "date", typeof(string) },
                    { "deldate", typeof(string) },
                    { "ordertype", typeof(eOrderType) },
                    { "orderstatus", typeof(eOrderStatus) },
                    { "customerno", typeof(string) },
                    { "customername", typeof(string) },
                    { "warehouse", typeof(string) },
                    { "delname", typeof(string) },
                    { "deladdress", typeof(string) },
                    { "delpostcode", typeof(string) },
                    { "delcity", typeof(string) },
                    { "orderlines", typeof(int) },
                    { "remainingpickquantity", typeof(double) },
                    { "totalprice", typeof(double) },
                    { "totaltax", typeof(double) },
                    { "ourref", typeof(string) },
                    { "yourref", typeof(string) },
                    { "custpo", typeof(string) },
                    { "contact", typeof(string) },
                    { "project", typeof(string) },
                    { "projectname", typeof(string) },
                    { "employee", typeof(string) },
                    { "employeename", typeof(string) },
                    { "locked", typeof(bool) },
                    { "lockedby", typeof(string) },
                    { "colorcode", typeof(string) },
                }
            },
            {
                "Pickinglistline", new Dictionary<string, object>() {
                    { "importid", typeof(string) },
                    { "orderno", typeof(string) },
                    { "pickinglist", typeof(string) },
                    { "orderline", typeof(int) },
                    { "productno", typeof(string) },
                    { "productname", typeof(string) },
                    { "location", typeof(string) },
                    { "warehouse", typeof(string) },
                    { "deldate", typeof(string) },
                    { "comment", typeof(string) },
                    { "price", typeof(double) },
                    { "freequantity", typeof(double) },
                    { "reservedquantity", typeof(double) },
                    { "pickingquantity", typeof(double) },
                    { "pickedquantity", typeof(double) },
                    { "discount1", typeof(double) },
                    { "discount2", typeof(double) },
                    { "discount3", typeof(double) },
                    { "unit", typeof(int) },
                    { "unitname", typeof(string) },
                    { "unitfactor", typeof(double) },
                    { "gtin", typeof(string) },
                    { "useserialno", typeof(bool) },
                    { "plu", typeof(string) },
                    { "serialnomask", typeof(string) },
                }
            },
            {
                "Supplier", new Dictionary<string, object>() {
                    { "supplierno", typeof(string) },
                    { "suppliername", typeof(string) },
                    { "address", typeof(string) },
                    { "postcode", typeof(string) },
                    { "country", typeof(string) },
                    { "city", typeof(string) },
                    { "deladdress", typeof(string) },
                    { "delpostcode", typeof(string) },
                    { "delcity", typeof(string) },
                    { "delcountry", typeof(string) },
                    { "phone", typeof(string) },
                }
            },
            {
                "Purchaseorder", new Dictionary<string, object>() {
                    { "orderno", typeof(string) },
                    { "date", typeof(string) },
                    { "deldate", typeof(string) },
                    { "ordertype", typeof(eOrderType) },
                    { "orderstatus", typeof(eOrderStatus) },
                    { "supplierno", typeof(string) },
                    { "suppliername", typeof(string) },
                    { "warehouse", typeof(string) },
                    { "delname", typeof(string) },
                    { "deladdress", typeof(string) },
                    { "delpostcode", typeof(string) },
                    { "delcity", typeof(string) },
                    { "orderlines", typeof(int) },
                    { "remainingreceiptquantity", typeof(double) },
                    { "totalprice", typeof(double) },
                    { "totaltax", typeof(double) },
                    { "ourref", typeof(string) },
                    { "contact", typeof(string) },
                    { "project", typeof(string) },
                    { "projectname", typeof(string) },
                    { "employee", typeof(string) },
                    { "employeename", typeof(string) },
                    { "locked", typeof(bool) },
                    { "lockedby", typeof(string) },
                    { "colorcode", typeof(string) },
                }
            },
            {
                "Purchaseorderline", new Dictionary<string, object>() {
                    { "orderno", typeof(string) },
                    { "orderline", typeof(int) },
                    { "productno", typeof(string) },
                    { "productname", typeof(string) },
                    { "supplierproductno", typeof(string) },
                    { "location", typeof(string) },
                    { "warehouse", typeof(string) },
                    { "deldate", typeof(string) },
                    { "price", typeof(double) },
                    { "quantity", typeof(double) },
                    { "receivingquantity", typeof(double) },
                    { "receivedquantity", typeof(double) },
                    { "discount1", typeof(double) },
                    { "discount2", typeof(double) },
                    { "discount3", typeof(double) },
                    { "unit", typeof(int) },
                    { "unitname", typeof(string) },
                    { "unitfactor", typeof(double) },
                    { "gtin", typeof(string) },
                    { "plu", typeof(string) },
                }
            },
            {
                "Receivelist", new Dictionary<string, object>() {
                    { "importid", typeof(string) },
                    { "orderno", typeof(string) },
                    { "date", typeof(string) },
                    { "deldate", typeof(string) },
                    { "ordertype", typeof(eOrderType) },
                    { "orderstatus", typeof(eOrderStatus) },
                    { "supplierno", typeof(string) },
                    { "suppliername", typeof(string) },
                    { "warehouse", typeof(string) },
                    { "delname", typeof(string) },
                    { "deladdress", typeof(string) },
                    { "delpostcode", typeof(string) },
                    { "delcity", typeof(string) },
                    { "orderlines", typeof(int) },
                    { "remainingreceiptquantity", typeof(double) },
                    { "totalprice", typeof(double) },
                    { "totaltax", typeof(double) },
                    { "ourref", typeof(string) },
                    { "contact", typeof(string) },
                    { "project", typeof(string) },
                    { "projectname", typeof(string) },
                    { "employee", typeof(string) },
                    { "employeename", typeof(string) },
                    { "locked", typeof(bool) },
                    { "lockedby", typeof(string) },
                    { "colorcode", typeof(string) },
                }
            },
            {
                "Receivelistline", new Dictionary<string, object>() {
                    { "importid", typeof(string) },
                    { "orderno", typeof(string) },
                    { "orderline", typeof(int) },
                    { "productno", typeof(string) },
                    { "productname", typeof(string) },
                    { "supplierproductno", typeof(string) },
                    { "location", typeof(string) },
                    { "warehouse", typeof(string) },
                    { "deldate", typeof(string) },
                    { "quantity", typeof(double) },
                    { "receivingquantity", typeof(double) },
                    { "receivedquantity", typeof(double) },
                    { "unit", typeof(int) },
                    { "unitname", typeof(string) },
                    { "unitfactor", typeof(double) },
                    { "gtin", typeof(string) },
                    { "useserialno", typeof(bool) },
                    { "serialnomask", typeof(string) },
                    { "plu", typeof(string) },
                }
            },
            {
                "Employee", new Dictionary<string, object>() {
                    { "employee", typeof(string) },
                    { "employeename", typeof(string) },
                    { "employeenameshort", typeof(string) },
                }
            },
            {
                "StockCountProduct", new Dictionary<string, object>() {
                    { "productno", typeof(string) },
                    { "productname", typeof(string) },
                    { "quantity", typeof(double) },
                    { "expectedquantity", typeof(double) },
                    { "gtin", typeof(string) },
                    { "price", typeof(double) },
                    { "unit", typeof(int) },
                    { "unitname", typeof(string) },
                    { "unitfactor", typeof(double) },
                    { "unitcost", typeof(double) },
                    { "location", typeof(string) },
                    { "locationid", typeof(string) },
                    { "locationtype", typeof(string) },
                    { "warehouse", typeof(string) },
                    { "supplierproductno", typeof(string) },
                    { "countedtime", typeof(string) },
                    { "colorcode", typeof(string) },
                    { "usebatchno", typeof(string) },
                    { "useserialno", typeof(string) },
                    { "importid", typeof(string) },
                    { "stockcount", typeof(int) },
                    { "importidhead", typeof(string) },
                }
            },
            {
                "StockCountLine", new Dictionary<string, object>() {
                    { "productno", typeof(string) },
                    { "productname", typeof(string) },
                    { "quantity", typeof(double) },
                    { "gtin", typeof(string) },
                    { "unit", typeof(int) },
                    { "unitname", typeof(string) },
                    { "unitfactor", typeof(double) },
                    { "unitcost", typeof(double) },
                    { "location", typeof(string) },
                    { "locationid", typeof(string) },
                    { "locationtype", typeof(string) },
                    { "warehouse", typeof(string) },
                    { "price", typeof(double) },
                    { "expectedquantity", typeof(double) },
                    { "countedtime", typeof(string) },
                    { "colorcode", typeof(string) },
                    { "importid", typeof(string) },
                    { "stockcount", typeof(int) },
                    { "batchno", typeof(string) },
                    { "batchid", typeof(string) },
                    { "expirydate", typeof(string) },
                    { "usebatchno", typeof(string) },
                    { "useserialno", typeof(string) },
                    { "importidhead", typeof(string) },
                    { "bxstatus", typeof(string) },
                    { "variant", typeof(string) },
                    { "variantname", typeof(string) },
                }
            },
            {
                "StockCountBatch", new Dictionary<string, object>() {
                    { "productno", typeof(string) },
                    { "batchid", typeof(string) },
                    { "batchno", typeof(string) },
                    { "expirydate", typeof(string) },
                    { "quantity", typeof(double) },
                    { "location", typeof(string) },
                    { "locationid", typeof(string) },
                    { "warehouse", typeof(string) },
                    { "expectedquantity", typeof(double) },
                }
            },
            {
                "StockTransfer", new Dictionary<string, object>() {
                    { "productno", typeof(string) },
                    { "productname", typeof(string) },
                    { "gtin", typeof(string) },
                    { "unit", typeof(int) },
                    { "unitname", typeof(string) },
                    { "quantity", typeof(double) },
                    { "location", typeof(string) },
                    { "warehouse", typeof(string) },
                    { "warehouseto", typeof(string) },
                }
            },
            {
                "ProductDiscount", new Dictionary<string, object>() {
                    { "id", typeof(string) },
                    { "productno", typeof(string) },
                    { "customerno", typeof(string) },
                    { "netprice", typeof(double) },
                    { "grossprice", typeof(double) },
                    { "customergroup", typeof(string) },
                    { "discount1", typeof(double) },
                    { "discount2", typeof(double) },
                    { "discount3", typeof(double) },
                    { "fromquantity", typeof(double) },
                    { "toquantity", typeof(double) },
                    { "fromdate", typeof(string) },
                    { "todate", typeof(string) },
                    { "productgroup1", typeof(string) },
                    { "productgroup2", typeof(string) },
                    { "productgroup3", typeof(string) },
                    { "discountweight", typeof(double) },
                }
            },            {
                "BlacklistedBarcode", new Dictionary<string, object>() {
                    { "barcodeid", typeof(string) },
                    { "routine", typeof(string) },
                    { "status", typeof(string) },
                }
            },
        };

        /// <summary>
        /// Maps a column name to a type without knowing its table. The first table the enumeration
        /// reaches that contains the column decides the result. For a column that appears in
        /// several tables with different types, such as "useserialno", the answer therefore depends
        /// on that order. A null column makes ContainsKey throw ArgumentNullException.
        /// </summary>
        public static Type GetDataType(string column)
        {
            // String is the fallback, so a column that no table lists is treated as text rather
            // than producing an error.
            var result = typeof(string);

            // Goes through the tables one by one and checks each column map, so the cost grows
            // with the number of tables rather than being a single lookup.
            foreach (var kvp in dataTypes)
            {
                // An exact, case-sensitive match on the column key. A name with different casing
                // or stray spaces misses in every table and ends up as string.
                if (kvp.Value.ContainsKey(column))
                {
                    // The key is known to exist at this point because of the ContainsKey check
                    // above. The stored object is read back as a Type through the Get<Type>
                    // extension.
                    result = kvp.Value.Get<Type>(column, true, true);
                    // Stops at the first table that matches, so later tables with the same column
                    // are never consulted. For example, "creditlimit" appears only under Customer
                    // and gives double, and "stockcount" gives int.
                    break;
                }
            }

            // Either the matched type or string. For example, "serialno" is in no table, since
            // only "serialnomask" exists, so the call returns typeof(string).
            return result;
        }        public static IDictionary<string, object> GetTableTypes(string tablename)
        {
            // Starts from a fresh empty dictionary, so an unknown table name returns an empty map
            // instead of null, and callers can enumerate the result without checking for null.
            IDictionary<string, object> result = new Dictionary<string, object>();

            // A case-sensitive exact match on the table name. "Employee" is found but "employee"
            // is not, and a null name makes ContainsKey throw.
            if (dataTypes.ContainsKey(tablename))
            {
                // Returns the stored inner dictionary itself, not a copy. Adding, removing or
                // changing entries on the result changes what every later call to either method
                // sees.
                result = dataTypes[tablename];
            }
            // For example, "Employee" yields its three columns, while "employee" yields a new
            // empty dictionary.
            return result;
        }

        /// <summary>
        /// Members take 0 to 5 in declared order: normal 0, wait 1, creditnote 2, cash 3, offer 4
        /// and project 5. Inserting a member in the middle would shift the numbers of every member
        /// after it.
        /// </summary>
        public enum eOrderType { normal, wait, creditnote, cash, offer, project }
        public enum eOrderStatus { @new, confirmed, pickqueue, picking, packed, sent, invoiced, deleted, picked, offer }
        /// <summary>
        /// normal is 0 and wait is 1 by declared order.
        /// </summary>
        public enum ePurchaseType { normal, wait }
        /// <summary>
        /// Declared order gives new 0, confirmed 1, receiving 2, complete 3 and deleted 4.
        /// </summary>
        public enum ePurchaseStatus { @new, confirmed, receiving, complete, deleted }
    }
}
