namespace Fensatix.DTO.Contracts;

/// <summary>
/// One entry of a summary list: a heading (a name, a date, or a location ID) and its value.
/// </summary>
public class SummaryItemDto<THeader>
{
    public THeader Header { get; set; } = default!;
    public decimal Value { get; set; }
}
