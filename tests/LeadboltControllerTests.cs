/*
 * Checks that loadAd raises onAdLoadedEvent exactly once while a listener is attached; parallel
 * test runs are turned off because the controller's events are static.
 */
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

public class LeadboltControllerTests
{
	[Fact]
	public void LoadAdAnswerRaisesLoadedEvent()
	{
		new GameObject( "Ads" ).AddComponent<LeadboltController>();
		int loaded = 0;
		Action listener = () => loaded++;
		LeadboltController.onAdLoadedEvent += listener;
		LeadboltController.loadAd();
		LeadboltController.onAdLoadedEvent -= listener;
		Assert.Equal( 1, loaded );
	}
}
