namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Output
{
    /// <summary>
    /// Warehouse list. The sample below shows warehouse_id values as strings such as "local" or
    /// prefixed ids.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class GetInventoryWarehouses : Status
    {
        public Warehouses[] warehouses { get; set; }

        [System.Reflection.Obfuscation]
        public class Warehouses
        {
            /// <summary>
            /// Int field. Newtonsoft cannot turn a non-numeric string like "bl_123" into an int, so
            /// the JSON value must be numeric or deserialization throws.
            /// </summary>
            public int warehouse_id { get; set; } // ID magazynu
            /*
             local - magazyn lokalny (zarządzasz produktami przez Baselinker API),
             bl - zamknięty/systemowy magazyn Baselinker (zarządzasz produktami tylko przez Panel Baselinker),
             $APIINTEGRATION - magazyn zewnętrzny (zarządzasz produktami w zewnętrznym systemie, integracja przez Baselinker API),
             ebay_$ID - magazyn aukcji Allegro,
             shop_$ID - magazyn sklepu (zarządzasz produktami w zewnętrznym sklepie + dodatkowo przez Panel Baselinker):
             $ID dla Allegro wskazuje na konto Allegro.
             */
            public string warehouse_type { get; set; }
            // Zalecamy używać wyłącznie magazynów bl (przy każdym z tych namów jest napisane jakie typy magazynów można wpisywać)
            public string name { get; set; } // Nazwa magazynu
            public string description { get; set; } // Opis magazynu
            /// <summary>
            /// False when the stock level is not controlled by the system.
            /// </summary>
            public bool stock_edition { get; set; } // true azdefiniowany stan magazynowy sterowany przez system Baselinker, false stan magazynowy nie jest sterowany przez system Baselinker np w eksporcie
            /// <summary>
            /// In the sample only one warehouse has is_default set.
            /// </summary>
            public bool is_default { get; set; }
        }
    }
    /*przykład
    {
    "warehouses": [
        {
            "warehouse_id": "bl_123",
            "warehouse_type": "bl",
            "name": "Magazyn Poznań",
            "description": "Magazyn jako uzupełnienie towaru mojego sklepu",
            "stock_edition": false,
            "is_default": true
        },
        {
            "warehouse_id": "ebay_1157792231",
            "warehouse_type": "ebay",
            "name": "Konto 1 (user@example.com)",
            "is_default": false,
            "stock_edition": false
        },
        {
            "warehouse_id": "ebay_1789642227",
            "warehouse_type": "ebay",
            "name": "Konto 2 (user2@example.com)",
            "is_default": false,
            "stock_edition": false
        },
        {
            "warehouse_id": "local",
            "warehouse_type": "local",
            "name": "Magazyn zewnętrzny",
            "description": "",
            "stock_edition": false,
            "is_default": false
        },
        {
            "warehouse_id": "$APIINTEGRATION",
            "warehouse_type": "$APIINTEGRATION",
            "name": "Nazwa twojego API",
            "description": "Twoje API",
            "stock_edition": false,
            "is_default": false
        },
        {
            "warehouse_id": "shop_53780189150",
            "warehouse_type": "shop",
            "name": "Oficjalny sklep",
            "description": "",
            "stock_edition": false,
            "is_default": false
        }
    ],
    "status": "SUCCESS"    
    }
    */
}
