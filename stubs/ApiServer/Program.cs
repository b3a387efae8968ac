// Stand-in for the reservation API: the reservations of reservations.json, held in memory.
using System.Text.Json;

ApiServer.Build(args).Run();

public static class ApiServer
{
    public static WebApplication Build(string[] args)
    {
        WebApplication app = WebApplication.Create(args);
        var reservations = JsonSerializer.Deserialize<List<Reservation>>(
            File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "reservations.json")), JsonSerializerOptions.Web);

        app.MapPost("/api/GunGetReservation", (Request request) =>
        {
            lock (reservations)
            {
                Reservation reservation = reservations.Find(r => r.Barcode == request.Barcode);
                return reservation == null ? (object)new { Success = false } : new { Success = true, reservation.Title, reservation.Date, reservation.LinkedProducts };
            }
        });

        // Takes the counts off the places left when every one of them fits, else changes nothing.
        app.MapPost("/api/GunSendReservation", (Request request) =>
        {
            lock (reservations)
            {
                List<Product> products = reservations.Find(r => r.Barcode == request.Barcode)?.LinkedProducts;
                bool fits = products != null && request.LinkedProducts.All(count =>
                    products.Find(p => p.Id == count.Id) is Product product && count.ActualCount >= 0 && count.ActualCount <= product.UsageLeft);
                if (fits)
                    foreach (Count count in request.LinkedProducts)
                        products.Find(p => p.Id == count.Id).UsageLeft -= count.ActualCount;
                return new { Success = fits };
            }
        });
        return app;
    }
}

public record Request(string Barcode, List<Count> LinkedProducts);
public record Count(int Id, int ActualCount);
public class Reservation
{
    public string Barcode { get; set; }
    public string Title { get; set; }
    public DateTime Date { get; set; }
    public List<Product> LinkedProducts { get; set; }
}
public class Product
{
    public int Id { get; set; }
    public string Label { get; set; }
    public int MaxUsage { get; set; }
    public int UsageLeft { get; set; }
}
