using System.Text.Json;
using System.Text.Json.Serialization;
using Fensatix.DTO.Transactions.Inventory;

namespace Fensatix.ApiDataAccess.Transactions.Inventory
{
    /// <summary>
    /// RecurringSaleDto types its sale as the ISaleDto interface, which System.Text.Json can neither
    /// create when reading nor write in full; on the wire that sale is a whole SaleDto.
    /// </summary>
    internal class SaleDtoJsonConverter : JsonConverter<ISaleDto>
    {
        public override ISaleDto? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            return JsonSerializer.Deserialize<SaleDto>(ref reader, options);
        }

        public override void Write(Utf8JsonWriter writer, ISaleDto value, JsonSerializerOptions options)
        {
            // Written as its own type, so this converter is not asked again for the same value.
            JsonSerializer.Serialize(writer, value, value.GetType(), options);
        }
    }
}
