using CommunityToolkit.Mvvm.Messaging;

namespace LORVINOR.Forms.BillingInfo.Models
{
    /// <summary>
    /// How a tooltip is attached to an icon: the view it points at, its text, and what happens when it goes.
    /// </summary>
    public class AttachedTooltipPFIconArgs
    {
        public View AnchorView { get; set; }

        public string Text { get; set; }

        public bool EnablePan { get; set; }

        public EventHandler RemoveActionHandler { get; set; }

        public bool RemovedOnTapped { get; set; }
    }

    /// <summary>
    /// Asks whoever shows tooltips for the sender and key to attach one.
    /// </summary>
    public class AttachTooltipPFIconMessage(object sender, string key, TooltipType tooltipType, AttachedTooltipPFIconArgs args)
    {
        public object Sender { get; } = sender;

        public string Key { get; } = key;

        public TooltipType TooltipType { get; } = tooltipType;

        public AttachedTooltipPFIconArgs Args { get; } = args;

        /// <summary>
        /// Sends the message to its recipients; none may be listening.
        /// </summary>
        public Task TrySend()
        {
            WeakReferenceMessenger.Default.Send(this);
            return Task.CompletedTask;
        }
    }

    public static class AttachTooltipPFIconMessageExtensions
    {
        public static AttachTooltipPFIconMessage ToAttachTooltipPFIconMessage(this (object Sender, string Key) source, TooltipType tooltipType, AttachedTooltipPFIconArgs args) =>
            new(source.Sender, source.Key, tooltipType, args);
    }

    /// <summary>
    /// A billing summary whose fee tooltips show one at a time.
    /// </summary>
    public interface IBillingSummaryViewModel
    {
        Task<bool> IsShowingTooltip(TooltipType tooltipType);

        Task HideTooltip(TooltipType tooltipType);
    }
}
