/// <summary>
/// Contract for an ad agent: lifecycle calls, demographic setters, and init, show and availability
/// calls for rewarded video, interstitial and offerwall, each initialised with a user id.
/// </summary>
public interface SupersonicIAgent {

 
	void start();
	void onResume();
	void onPause();

	/************* Demographic parameters *************/
    void setAge(int age);
	void setGender(string gender);
  
	/************* RewardedVideo *************/
    void initRewardedVideo(string userId);
	void showRewardedVideo();
    bool isRewardedVideoAvailable();
    
 	/************* Interstitial *************/
    void initInterstitial(string userId);
	void showInterstitial();
	bool isInterstitialAdAvailalbe();
 
	/************* OfferWall *************/
    void initOfferwall(string userId);
	void showOfferwall();
	bool isOfferwallAvailable();
	void getOfferwallCredits();
}
