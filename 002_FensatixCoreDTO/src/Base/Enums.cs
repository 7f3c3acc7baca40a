/*
 * Shared enumerations for user roles, kinds of business entity, the stages of an activity, and the
 * way a discount is expressed.
 */
namespace Fensatix.Core.DTO.Base
{
    public enum AvailableRoles
    {
        /// <summary>
        /// Numbering starts at 1, so Admin is 2 and Operations is 6; the default value 0 matches no
        /// named role.
        /// </summary>
        Super = 1,
        Admin,
        Sales,
        Cashier,
        Inventory,
        Operations
    }

    public enum EntityType
    {
        CashAccount,
        Customer,
        Designation,
        ExpenseItem,
        InventoryGroup,
        Product,
        Inventory,
        InventoryTransfer,
        Payment,
        Purchase,
        Receipt,
        ReturnsIn,
        ReturnsOut,
        Sale,
        Session,
        Shelf,
        Supplier,
        User,
        WriteOff,
        CashTransfer
    }

    public enum ActivityStatus
    {
        NotStarted,
        Running,
        Paused,
        Finished 
    }

    public enum DiscountType
    { 
        Amount,
        Percent,
        /// <summary>
        /// An alias with the same underlying value as Percent, so the two names compare equal.
        /// </summary>
        Percentage = Percent
    }


}
