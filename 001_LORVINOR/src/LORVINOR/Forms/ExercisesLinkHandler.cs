/*
 * Handles exercise links by turning the URL into a video key and showing the video popup, or, when
 * the lookup fails, deferring the link and opening the exercise manager before replaying deferred
 * links.
 */
using LORVINOR.Core;
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace LORVINOR.Forms
{
	public class ExercisesLinkHandler : BaseLinkHandler
	{
		readonly IPFX _pfxService;

		const string PFX_EXERCISE_PREFIX = "pfx:exercises:";

		public ExercisesLinkHandler() => _pfxService = BradeNor.DependencyContainer.Resolve<IPFX>();

		public override IntentTypes Type { [MethodImpl(MethodImplOptions.NoInlining)] get => IntentTypes.Exercises; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override Task<bool> OnHandleLink(LinkIntent data)
		{
			//PUSH
			if (!string.IsNullOrWhiteSpace(data.Url))
			{
				MainThread.BeginInvokeOnMainThread(async () =>
				{
					// The prefix is stripped before colons become underscores, since afterwards it
					// would no longer match; e.g. "pfx:exercises:abc:12" gives "abc_12".
					string customUrl = data.Url
						.Replace(PFX_EXERCISE_PREFIX, "")
						.Replace("%3A", "_")
						.Replace(":", "_");

					var exerciseVideo = await _pfxService.GetExerciseVideo(customUrl);
					if (exerciseVideo.HasSuccess())
					{
						await AppState.Router.PresentPopupAsync(new ExerciseVideoPopup(exerciseVideo.Data));
					}
					else{
						DeferredLinkPipeline.SendToDeferredLinkPipleline(data);
						// Runs on the main thread after a delay so that the home screen is
						// presented first, then replays deferred links.
						MainThread.BeginInvokeOnMainThread(async () =>
						{
							await Task.Delay(1000); //give some time for home to present


							var storyBoard = new xStoryBoard();
							// An existing ExerciseManager root from the storyboard is pushed
							// normally; without one a new manager is pushed full screen.
							var page = storyBoard.Root<ExerciseManager>();
							if (page == null)
							{
								await NavigationService?.PushFullScreenOnCurrent(new ExerciseManager());
							}
							else
							{
								await NavigationService?.PushOnCurrent(page);
							}

							await Task.Delay(500);
							HandleDeferredLinkCommand();
						});
					}
				});
				return Task.FromResult(true);
			}

			return Task.FromResult(false);
		}
	}
}
