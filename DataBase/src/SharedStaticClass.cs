namespace DataBase
{
    /// <summary>
    /// Codes shared by the product save and delete methods.
    /// </summary>
    public static class SharedStaticClass
    {
        /// <summary>
        /// EventLog ids the product methods log under. A form logs an action under the same code as
        /// the user right that allowed it (SaveLog(304) after CheckAccessUser(304), 309 for visitor
        /// groups), so the ids whose right the forms check are that code: product delete 298 (296
        /// add and 297 edit are the neighbouring product rights), product group, design, model and
        /// production group add 415, edit 416 and delete 417, unit add 323, edit 324 and delete
        /// 325. The others have no number in the code: each has its own (2101-2109), used for no other
        /// right or event; the event seed rows carry the same ids.
        /// </summary>
        public enum LogType
        {
            DeleteFluctuations = 2101,
            AddDiscount = 2102,
            DeleteDiscount = 2103,
            AddDescription = 2104,
            IntroduceNewValue = 2105,
            EditAttribute = 2106,
            RemoveAttribute = 2107,
            ModifiedVaalue = 2108,
            RemoveValue = 2109,
            DeleteGoods = 298,
            AddGoodsGroup = 415,
            EditGoodsGroup = 416,
            DeleteGoodsGroup = 417,
            AddUnitGoods = 323,
            EditUnitGoods = 324,
            DeleteUnitGoods = 325
        }
    }
}
