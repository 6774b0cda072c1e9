/*
 * Plain data holder for one walkthrough card: title, description, image URL and placeholder path,
 * read and written without any change notification.
 */
namespace LORVINOR.Forms.DX.Login.Models;

public class AppWalkthroughItem
{
    private string _imageUrl;
    private string _placeholderPath;
    private string _title;
    private string _description;

    public string Title { get => _title; set => _title = value; }

    public string Description { get => _description; set => _description = value; }

    public string ImageUrl { get => _imageUrl; set => _imageUrl = value; }

    public string PlaceholderPath { get => _placeholderPath; set => _placeholderPath = value; }
}
