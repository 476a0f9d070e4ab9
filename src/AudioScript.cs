/*
 * Creates one AudioSource per assigned clip on this object and plays them by integer code. Awake
 * builds all sixteen sources through getAudioSource, so they exist before Start methods in the
 * same scene call playMusic. playMusic reads StaticVariables.soundsEnabled first. With sounds on,
 * each code picks one source; with sounds off, only code -2 acts, stopping the background music.
 * playButtonClickSound checks the same flag, while stopWalkingSound stops its two sources
 * regardless of it.
 */
using UnityEngine;
using System.Xml.Serialization;

public class AudioScript : MonoBehaviour {

	public AudioClip HowlingClip;
	public AudioClip DeerDeathClip;
	public AudioClip bgMusic;
	public AudioClip tigerAttackClip;
	public AudioClip CrocodileAttackClip;
	public AudioClip LevelCompleteClip;
	public AudioClip LevelFailClip;
	public AudioClip eatingClip;
	public AudioClip buttonClick;
	public AudioClip tigerDeathClip;
	public AudioClip smallAttackClip;
	public AudioClip runClip;
	public AudioClip waterSplashClip;
	public AudioClip HorseDeathClip;
	public AudioClip ZebraDeathClip;
	public AudioClip ElephantClip;
	private AudioSource HowlingSource;
	private AudioSource DeerDeathSource;
	private AudioSource HorseDeathSource;
	private AudioSource ZebraDeathSource;
	private AudioSource bgMusicAudioSource;
	private AudioSource tigerAttackSource;
	private AudioSource CrocodileAttackSource;
	private AudioSource LevelCompleteSource;
	private AudioSource LevelFailSource;
	private AudioSource eatingSource;
	private AudioSource buttonClickSource;
	private AudioSource tigerDeathSource;
	private AudioSource smallAttackSource;
	private AudioSource runSource;
	private AudioSource crashSource;
	private AudioSource waterSplashSource;
	private AudioSource ElephantSource;



	

	void Start () {
		// Time.timeScale is global and survives scene loads, so this puts time back to normal
		// speed whenever the object starts.
		Time.timeScale=1;
		
	}
	/// <summary>
	/// Each call adds another AudioSource component to this same object, so different clips can
	/// sound at once.
	/// </summary>
	private AudioSource getAudioSource(AudioClip clip, bool loop, bool playAwake, float vol) {
		AudioSource source = (AudioSource)gameObject.AddComponent("AudioSource");
		source.clip = clip;
		source.loop = loop;
		source.playOnAwake = playAwake;
		source.volume = vol;
		return source;
	}

	void Awake() {
		
		// Background music is the only source built looping and with playAwake true, at half
		// volume.
		bgMusicAudioSource = getAudioSource(bgMusic, true, true,0.5f);
		tigerAttackSource = getAudioSource(tigerAttackClip, false, false,1f);
		CrocodileAttackSource = getAudioSource(CrocodileAttackClip, false, false,3);
		LevelCompleteSource = getAudioSource(LevelCompleteClip, false, false,1);
		LevelFailSource = getAudioSource(LevelFailClip, false, false,1);
		eatingSource = getAudioSource(eatingClip, false, false,0.5f);
		tigerDeathSource = getAudioSource(tigerDeathClip, false, false,1);
		smallAttackSource = getAudioSource(smallAttackClip, false, false,1);
		runSource = getAudioSource(runClip, false, false,0.1f);
		waterSplashSource = getAudioSource(waterSplashClip, false, false,1f);
		HowlingSource = getAudioSource(HowlingClip, false, false,1f);
		ElephantSource=getAudioSource(ElephantClip, false, false,1f);
		DeerDeathSource = getAudioSource(DeerDeathClip, false, false,1f);
		HorseDeathSource = getAudioSource(HorseDeathClip, false, false,1f);
		ZebraDeathSource = getAudioSource(ZebraDeathClip, false, false,1f);
		buttonClickSource = getAudioSource(buttonClick, false, false,1f);
	}
	
	public void playMusic(int code)
	{
		// A code that matches no branch below, such as 10 or -2, does nothing while sounds are on.
		if(StaticVariables.soundsEnabled){
			
			if(code == 0 )
			{ 
				
			 // Most branches skip a clip that is already playing, so repeated calls do not restart
			 // it. Codes 2 and -1 restart their clip on every call.
			 if (!tigerAttackSource.isPlaying)
				tigerAttackSource.Play();
			}
			else if(code == 1)
			{  
				if (!CrocodileAttackSource.isPlaying)
					CrocodileAttackSource.Play();
			}
			else if(code == 3)
			{
				if (!LevelCompleteSource.isPlaying)
					LevelCompleteSource.Play();
			}
			else if(code == 4)
			{
				if (!LevelFailSource.isPlaying)
					LevelFailSource.Play();
			}
		
			else if(code == 2)
			{
				
			
					eatingSource.Play();
			}
			else if(code == -1)
			{
				
				
					bgMusicAudioSource.Play();
			}
					else if(code == 5){
						
						
						if(!tigerDeathSource.isPlaying){
							tigerDeathSource.Play();
						}
					}
					else if(code == 6){
						if(!smallAttackSource.isPlaying){
							smallAttackSource.Play();
						}
					}
						else if(code == 7){
								if(!runSource.isPlaying){
									runSource.Play();
						}
			} else if(code == 8){
				if (!waterSplashSource.isPlaying)
					waterSplashSource.Play();
			} else if(code == 9){
				if (crashSource != null && !crashSource.isPlaying)
					crashSource.Play();
			}
			else if(code == 11)
			{
				if (!HowlingSource.isPlaying)
					HowlingSource.Play();
			}
			else if(code == 12)
			{
				if (!DeerDeathSource.isPlaying)
					DeerDeathSource.Play();
			}
			else if (code == 14) {
				if (!HorseDeathSource.isPlaying)
					HorseDeathSource.Play ();
			} else if (code == 15) {
				if (!ZebraDeathSource.isPlaying)
					ZebraDeathSource.Play ();
			} else if (code == 13) {
				if (!ElephantSource.isPlaying)
					ElephantSource.Play ();
			}
						
		} else
		{
			// With sounds off, -2 is the only code acted on.
			if(code == -2){
				bgMusicAudioSource.Stop();
			}
		}
	}
	
	

	
	public void playButtonClickSound()
	{
		if(StaticVariables.soundsEnabled){
			buttonClickSource.Play();
		}			
	}
	
	
	/// <summary>
	/// Stops the attack and run clips even when sounds are disabled.
	/// </summary>
	public void stopWalkingSound()
	{
		tigerAttackSource.Stop();
		runSource.Stop();
	}
}
