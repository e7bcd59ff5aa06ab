namespace DataBase
{
    /// <summary>
    /// Codes shared by the product save and delete methods.
    /// </summary>
    public static class SharedStaticClass
    {
        /// <summary>
        /// EventLog ids the product methods log under. A form logs an action under the same code
        /// as the user right that allowed it (SaveLog(304) after CheckAccessUser(304), 309 for
        /// visitor groups), so the ids whose right the forms check are that code: product delete
        /// 298 (296 add and 297 edit are the neighbouring product rights), product group, design,
        /// model and production group add 415, edit 416 and delete 417, unit add 323, edit 324 and
        /// delete 325. No code, comment or seed data gives the others a number; they are declared
        /// first, in order of first use, with the default values.
        /// </summary>
        public enum LogType
        {
            DeleteFluctuations,
            AddDiscount,
            DeleteDiscount,
            AddDescription,
            IntroduceNewValue,
            EditAttribute,
            RemoveAttribute,
            ModifiedVaalue,
            RemoveValue,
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
