// Stand-in for Foundation's dates: an instant, converted to and from DateTime as on iOS.
namespace Foundation;

public partial class NSDate : NSObject
{
    static readonly DateTime ReferenceDate = new(2001, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    public NSDate(double secondsSinceReferenceDate) => SecondsSinceReferenceDate = secondsSinceReferenceDate;
    public double SecondsSinceReferenceDate { get; }
    public static NSDate Now => (NSDate)DateTime.UtcNow;

    public static explicit operator NSDate(DateTime dt) => new((dt.ToUniversalTime() - ReferenceDate).TotalSeconds);
    public static explicit operator DateTime(NSDate d) => ReferenceDate.AddSeconds(d.SecondsSinceReferenceDate);
}
