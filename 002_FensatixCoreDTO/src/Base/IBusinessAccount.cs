/*
 * Contract for a named account that carries an account number plus its opening and current
 * balances.
 */
namespace Fensatix.Core.DTO.Base
{
    public interface IBusinessAccount: INamedBusinessObject
    {
        public string AccountNumber { get; set; }
        public decimal OpeningBalance { get; set; }
        public decimal CurrentBalance { get; set; }
    }
}
