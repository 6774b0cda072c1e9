#if IOS
using Foundation;
using WebKit;
#endif

namespace BradeNor.CustomControls;

/// <summary>
/// Shows a fixed help page with inline styles. On iOS the content is loaded straight into the
/// native web view, bypassing the MAUI Source property.
/// </summary>
public class FAQWebView : WebView
{
    /// <summary>
    /// The second strong rule uses !important, so its colour and weight win over the first strong
    /// rule.
    /// </summary>
    private const string HtmlWithCss = """
            <html lang="en"><head><meta name="color-scheme" content="light">
            
            <style type='text/css'>
                body {
                    max-width: 100%;
                    font-family: -apple-system, sans-serif;
                    font-size:17px;
                    color:#A6A6A6;
                    padding:2px;
                    margin:0px 4px;
                }

                strong {
                    color:#36485E;
                }

                strong {
                    font-weight: bold !important;
                    color:rgb(230, 70, 0) !important;
                }
            </style>
            </head>
            
            <body>
            <strong>How does Prilezo App work?</strong>
            <p>First of all, you will receive a Welcome Gift and start getting points for your purchases. In the app, you can collect points and get exciting rewards - up to gift cards for major companies and your purchases.</p>
            <p><strong>How can I earn Loyalty points?</strong></p>
            <p>It’s easy! Go to the restaurant and make a Qualified Purchase. After your transaction, you will receive a receipt from the retailer with a unique QR code or scratch code starting with "00600". Use your smartphone camera or the Prilezo App to scan your receipt and earn points.</p>
            <p><strong>How do I register Receipts?</strong></p>
            <p>After completing a purchase, receipts with the prefix "00600" will appear. These are the ones that you must register manually (open the "Home" tab and tap on the "Sign in with your receipt" button). Our team immediately checks every receipt submitted for approval.You will receive your loyalty points approximately 30 minutes after your receipt is approved. After earning 50 points, you can get a free meal and much more!</p>
            <p><strong>What are Prilezo App partners?</strong></p>
            <p>Prilezo partners are friendly businesses that ‘scan’ their transactions to earn loyalty points. They offer great food and nearby locations. Just order and pay.</p>
            <p><strong>How can I use Prilezo?</strong></p>
            <p>We will show you all our special offers/special PROMOTIONS or you can pick your favorite places/restaurants and check if we are there.</p>
            <p><strong>What does the Transaction number mean?</strong></p>
            <p>It is the receipt artwork that plays a key role in helping our app read receipts. It is the set of numbers on the right that identify the receipt and the issuing business. It does not contain personal or payment information.</p>
            <p><strong>How is a QR Code read by the BradeNor App product?</strong></p>
            <p>The QR Code is read in a similar way to a UPC barcode. The code is rendered by our Software Development Kit (SDK) almost instantly to read and identify the issuing business and the Receipt Artwork number. Contrary to rumors, the QR Code artwork that prints on your receipt is actually very difficult to decode. For instance, a regular cell-phone scanner, can only read the Merchant’s name. It cannot read any transaction information such as amount or date. Our patented software is able to read more details that refer only to the loyalty program.</p>
            <p><strong>What does the BradeNor App image do?</strong></p>
            <p>Prilezo operates the only true loyalty program platform that does not require special purchases in order to qualify for rewards of up to 0.25% or more! In our program, any business transaction can be qualified for points and rewards. Whereas other programs allow you to redeem rewards from your personal transactions, we are the only system of this kind that provides merchants and customers with rewards for any transaction.</p>
            <p><strong>Why does BradeNor provide QR Codes?</strong></p>
            <p>Using the QR code scanner will allow you to register a receipt quickly by saving the registration of receipt in your monthly allowance of 5. QR Codes carry the details of business name and number as well as the Artwork Number that we use to grant points for your receipt.</p>
            </body>
            </html>
""";

    /// <summary>
    /// The native view exists only once a handler is attached, so loading waits for HandlerChanged.
    /// It runs again on each handler change and does nothing when the platform view is not a
    /// WKWebView.
    /// </summary>
    public FAQWebView()
    {
        HandlerChanged += (_, _) =>
        {
            // The base URL only gives relative references a base; the page itself has none.
#if IOS
            if (Handler?.PlatformView is WKWebView browser)
                browser.LoadHtmlString(HtmlWithCss, new NSUrl("azure-webview"));
#endif
        };
    }
}
