/* Stand-in for the native Leadbolt ad SDK (an ad service, not rebuilt): prints each call and answers through UnitySendMessage. */
#include <stdio.h>

typedef void (*UnitySendMessageFunc)( const char *objectName, const char *methodName, const char *message );

static UnitySendMessageFunc unitySendMessage;

void _setUnitySendMessage( UnitySendMessageFunc func ) { unitySendMessage = func; }

static void answer( const char *methodName )
{
	fflush( stdout );
	if( methodName && unitySendMessage )
		unitySendMessage( "LeadboltController", methodName, "" );
}

void _adCreateAdWithSectionId( const char *sectId ) { printf( "_adCreateAdWithSectionId(%s)\n", sectId ); answer( NULL ); }
void _adSetLocationControl( const char *newMode ) { printf( "_adSetLocationControl(%s)\n", newMode ); answer( NULL ); }
void _adSetLandscapeMode( const char *newMode ) { printf( "_adSetLandscapeMode(%s)\n", newMode ); answer( NULL ); }
void _adSetAdditionalDockingMargin( int margin ) { printf( "_adSetAdditionalDockingMargin(%d)\n", margin ); answer( NULL ); }
void _adLoadAd( void ) { printf( "_adLoadAd()\n" ); answer( "onAdLoaded" ); }
void _adLoadAudioAd( void ) { printf( "_adLoadAudioAd()\n" ); answer( "onAdLoaded" ); }
void _adLoadAudioTrack( int interval ) { printf( "_adLoadAudioTrack(%d)\n", interval ); answer( NULL ); }
void _adLoadStartAd( const char *reEngageId, const char *audioId ) { printf( "_adLoadStartAd(%s, %s)\n", reEngageId, audioId ); answer( "onAdLoaded" ); }
void _adDestroyAd( void ) { printf( "_adDestroyAd()\n" ); answer( "onAdHidden" ); }
void _adLoadReEngagement( void ) { printf( "_adLoadReEngagement()\n" ); answer( NULL ); }
void _adReEngagementLoaded( void ) { printf( "_adReEngagementLoaded()\n" ); answer( NULL ); }
void _adLoadAdToCache( void ) { printf( "_adLoadAdToCache()\n" ); answer( "onAdCached" ); }
void _adLoadAudioAdToCache( void ) { printf( "_adLoadAudioAdToCache()\n" ); answer( "onAdCached" ); }
void _adShakeMotionStarted( void ) { printf( "_adShakeMotionStarted()\n" ); answer( NULL ); }
void _adShakeMotionEnded( void ) { printf( "_adShakeMotionEnded()\n" ); answer( NULL ); }
