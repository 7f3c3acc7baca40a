namespace Fensatix.Core.DTO.Transactions
{
    /// <summary>
    /// Defines the highest level of abstraction for the different cahshbook classifications
    /// that are possible in the hospital setting.
    /// </summary>
    public enum CashAccountType
    {
        /// <summary>
        /// Defines an account as currently holding cash at hand.
        /// </summary>
        CashAtHand,

        /// <summary>
        /// Defines an account as currently having cash in some form of
        /// depository or deposits holding financial institution.
        /// </summary>
        CashAtBank,

        /// <summary>
        /// Defines an account which hold assets e.g. an infrmary which
        /// has a current asset custody.
        /// </summary>
        Asset,

        /// <summary>
        /// Defines an account having liabilities to creditors. Example could be
        /// a plank maker indebted to a carpenter. Now the plank maker is the
        /// liable body and the carpenter is the creditor.
        /// </summary>
        Liability,

        /// <summary>
        /// Defines an account due for distribution for initial or continued custody in the original
        /// participating entities in the "capital".
        /// </summary>
        Equity,

        /// <summary>
        /// Defines an account whose earning is no less than that of its expenditure.
        /// </summary>
        Income,

        /// <summary>
        /// Defines an account whose expenditure is niot less than that od its earning.
        /// </summary>
        Expense,

        /// <summary>
        /// Money paid or received in cash, held at hand.
        /// </summary>
        Cash = CashAtHand,

        /// <summary>
        /// Money moved electronically, held at the bank.
        /// </summary>
        EFT = CashAtBank
    }
}
