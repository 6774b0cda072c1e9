/*
 * Plan-info row view whose layout lives entirely in XAML; its constructor only loads that markup
 * and adds nothing to the DXPlanInfoRow base.
 */
using LORVINOR.Core.Services;
using LORVINOR.Forms;
using LORVINOR.Forms.DX.Membership;
using LORVINOR.Utilities;
using System.Diagnostics.CodeAnalysis;
using LORVINOR.Forms.DX;
using BradeNor.Features.Membership;
using BradeNor.Logging;
using BradeNor.Services;
using Path = Microsoft.Maui.Controls.Shapes.Path;
namespace BradeNor.Features.Membership.Views
{
    public partial class MembershipPlanGift : DXPlanInfoRow
    {
        public MembershipPlanGift()
        {
            InitializeComponent();
        }
    }
}
