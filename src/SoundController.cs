/*
 * Plays race audio for one watched car. SoundType values index the raceSounds clips, and effects
 * go through a shared tool source or a lazily created source per type, while background, playback
 * and environment sounds follow the music switch. Setup must run before most other calls, since it
 * creates the skid and tool sources and the per-type arrays; later Setup calls only point the
 * engine sound at the new car. Effects play only while a car is set, its race is not finished and
 * the sound switch is on.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SoundController : MonoBehaviour {
			
			/// <summary>
			/// Values double as indices into raceSounds and the per-type arrays; AUDIO_COUNT is the
			/// last value and sizes those arrays.
			/// </summary>
			public enum SoundType{			
				AUDIO_BRAKELOOP,
				AUDIO_CARCTR,
				AUDIO_CRASHCAR,	
				AUDIO_CRASHROAD_Light,
				AUDIO_CARMULTI,
				AUDIO_CRASHROAD_Heavy,
				AUDIO_READYGO,	
				AUDIO_USEN2O,	
				AUDIO_USEN2O_2,	
				AUDIO_PERFECT,	
				AUIDO_OUT,	
				AUDIO_COUNTDOWN,
				AUDIO_RESUME,
				AUDIO_ADDTIME,
				AUDIO_EATN2O,
				AUDIO_1_start,				
				AUDIO_2_start,					
				AUDIO_COUNT,
			}
			public EngineSoundController engineSound = null; 
			public float crashVolume = 1.0f;
			
			
			public float backgroundVolume = 0.6f;
			public	AudioClip playbackSound;
						
			public AudioClip[] raceSounds;
			
			/// <summary>
			/// One source per SoundType, created on first use by PlaySoundLoop.
			/// </summary>
			AudioSource[] audioSources;
			/// <summary>
			/// Per-type number of limited one-shots still playing.
			/// </summary>
			int[] playCounts; 
			
			private AudioClip backgroundSound;
			private AudioSource playbackAudio;
			private bool hasSetup;
			
			private AudioSource skidAudio; 			
			private AudioSource backgroundAudio; 		
			private AudioSource toolAudio;
			private WMCar car;
			private AudioSource[] envSounds;
			/// <summary>
			/// Hands the volume from PlaySoundOneShot to the PlayOneShot coroutine.
			/// </summary>
			float tmpVol;
			
			AudioSource audio10Sec; 
			AudioSource audioNitroTemp;
			AudioSource audioNitroTempStart;
			AudioSource audioNitroBuy;
	
			public void Setup(RaceResource res, WMCar car)
			{
				this.car = car;
				backgroundSound = res.BackgroundMusic;
				envSounds = res.envSounds;
						
				
				// Car, music and environment fields are refreshed on every call, but sources are
				// created only on the first.
				if(hasSetup)
				{
					engineSound.SetWatchCar(car);
					return;
				}					
				
				hasSetup = true;
				engineSound.Init(res, car);
				
				skidAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
				skidAudio.loop = true;
				skidAudio.clip = GetSound(SoundType.AUDIO_BRAKELOOP);
				skidAudio.volume = 0;
				// The skid loop runs silently from the start; PlaySkid only changes its volume.
				if(GameSettings.SoundSwitch == 1)
				{
					skidAudio.Play();
				}				
				
				toolAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
				toolAudio.loop = false;
				toolAudio.playOnAwake = false;
				
				playCounts = new int[(int) SoundType.AUDIO_COUNT + 1];
				audioSources = new AudioSource[(int) SoundType.AUDIO_COUNT + 1];
				
			}
			
			void Update(){
				if(car == null)
				{
					return;
				}
				
			}		
			
			public void SetBackgroundMusicVol(float v)
			{
				if(backgroundAudio != null)
					backgroundAudio.volume = v;
			}
			
			
			public void SetEngineAudioVol(float v)
			{
				if(engineSound != null){
					engineSound.SetEngineAudioVol(v);
				}
			}
			
			
			/// <summary>
			/// Restarts the type's clip from the beginning and returns its source so callers can
			/// pause or stop it later, or returns null when effects are off. isLoop is applied only
			/// when the source is first created, so later calls for the same type keep the first
			/// loop setting.
			/// </summary>
			AudioSource PlaySoundLoop(SoundType t, float volume, bool isLoop = true) {
				
				if(car != null && !car.RaceFinished)
				{
					if(GameSettings.SoundSwitch == 0)
						return null;
				}
				else
				{	
					return null;
				}
				
				if(audioSources[(int)t] == null)
				{
					audioSources[(int)t] = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
					audioSources[(int)t].playOnAwake = false;
					audioSources[(int)t].loop = isLoop;
				}
				AudioSource audio = audioSources[(int)t];
				
				audio.clip = GetSound(t);
				audio.volume = volume;
				audio.time = 0;
				audio.Play();		
				
				return audio;
			}
			
			/// <summary>
			/// A limit above 0 caps how many copies of one type overlap, such as 3 for crashes; a
			/// limit of 0 plays with no count. Returns the tool source even when the cap skips
			/// playback, and null when effects are off.
			/// </summary>
			AudioSource PlaySoundOneShot(SoundType t, float volume, int limit)
			{
				if(car != null && !car.RaceFinished)
				{
					if(GameSettings.SoundSwitch == 0)
						return null;
				}
				else
				{	
					return null;
				}
				
				if(limit > 0)
				{
					if( playCounts[(int)t] < limit)
					{
						// StartCoroutine runs the coroutine up to its first yield, so it reads
						// this volume before another call can replace it.
						tmpVol = volume;
						StartCoroutine(PlayOneShot(t));
					}
				}else
				{
					toolAudio.PlayOneShot(GetSound(t), volume);
				}
				
				return toolAudio;
			}
			
			IEnumerator PlayOneShot(SoundType t)
			{
				AudioClip clip = GetSound(t);
				toolAudio.PlayOneShot(clip, tmpVol);
				playCounts[(int)t] ++;
				// The count drops only after the clip's length has passed.
				yield return new WaitForSeconds(clip.length);
				playCounts[(int)t] --;
			}
					
			
			AudioClip GetSound(SoundType t){
				
				// A type beyond the configured clips yields null.
				if((int)t >= raceSounds.Length)
				{
					return null;
				}
				
				return raceSounds[(int) t];
			}
			
			public void PlaySkid(bool play, float volumeFactor) {
				if ( car == null || skidAudio == null ) {
					return ;
				}
				if(car.RaceFinished){
					skidAudio.volume = 0.0f;
					return;
				}
				
				// Volume is 0.3 above the factor, clamped to 1; a factor of 0.5 gives 0.8.
				skidAudio.volume = play ? Mathf.Clamp01(volumeFactor + 0.3f) : 0.0f;
			}
			
			public void PlayCrash(SoundType t, float volumeFactor)
			{
				// Volume is scaled by crashVolume and clamped, and at most three copies of one
				// crash type overlap.
				PlaySoundOneShot(t, Mathf.Clamp01(volumeFactor * crashVolume), 3);
			}
			
			public void PlayToolSound(SoundType type)
			{
				PlaySoundOneShot(type, 1f, 0);
			}
			
			public void PlayToolSound(SoundType type, float vol)
			{
				PlaySoundOneShot(type, vol, 0);
			}
			
			public void StopToolSound()
			{
				toolAudio.Stop();
			}
				
			
			public void PlayEnvSounds() {
				foreach(AudioSource src in envSounds)
				{
					src.Play();	
				}
			}
			
			private void PauseEnvSounds() {
				foreach(AudioSource src in envSounds)
				{
					src.Pause();	
				}
			}
			
			private void StopEnvSounds() {
				foreach(AudioSource src in envSounds)
				{
					src.Stop();	
				}
			}
			
			public void PlayBackgroundMusic(bool fromBegin = false) {
				// The music switch gates both the music and the environment sounds; the source is
				// created once and reused by later calls.
				if(GameSettings.MusicSwitch == 1f)
				{
					if(backgroundSound != null)
					{
						if(backgroundAudio == null)
						{
							backgroundAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
							backgroundAudio.loop = true;
							backgroundAudio.clip = backgroundSound;
						}
						
						backgroundAudio.volume = backgroundVolume;
						// Without fromBegin, playback continues from the source's current
						// position.
						if(fromBegin)
						{
							
							backgroundAudio.time = 0;
						}
						backgroundAudio.Play();
					}
					
					PlayEnvSounds();
				}
			}
			
			
				
			public void PauseBackgroundMusic() {
				if(backgroundAudio != null)
				{					
					backgroundAudio.Pause();
				}
				
				PauseEnvSounds();
			}
			
			/// <summary>
			/// Falls back to a fresh start when the music never started.
			/// </summary>
			public void ResumeBackgroundMusic() {
				if(GameSettings.MusicSwitch == 1f)
				{
					if(backgroundAudio != null)
					{
						backgroundAudio.Play();
					}
					else
					{
						PlayBackgroundMusic();
					}
					
					PlayEnvSounds();
				}
			}
			
			public void StopBackgroundMusic() {
				if(backgroundAudio != null)
				{
					
					backgroundAudio.Stop();
				}
				
				StopEnvSounds();
			}
			
			
			public void PlayPlayBackMusic(bool fromBegin = false) {
				if(GameSettings.MusicSwitch == 1f)
				{
					if(playbackSound != null)
					{
						if(playbackAudio == null)
						{
							playbackAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
							playbackAudio.loop = true;
							playbackAudio.clip = playbackSound;
						}
						
						playbackAudio.volume = 2;
						if(fromBegin)
						{
							
							playbackAudio.time = 0;
						}
						playbackAudio.Play();
					}
					
					PlayEnvSounds();
				}
			}
			
			public void PausePlayBackMusic() {
				if(playbackAudio != null)
				{					
					playbackAudio.Pause();
				}
				
				PauseEnvSounds();
			}
			
			public void ResumePlayBackMusic() {
				if(GameSettings.MusicSwitch == 1f)
				{
					if(playbackAudio != null)
					{
						playbackAudio.Play();
					}
					else
					{
						PlayPlayBackMusic();
					}
					
					PlayEnvSounds();
				}
			}
			
			public void StopPlayBackMusic() {
				if(playbackAudio != null)
				{
					
					playbackAudio.Stop();
				}
				
				StopEnvSounds();
			}	
					
	     	public void OnPauseGame()
			{				
				engineSound.Pause();				
				skidAudio.Pause();				
				toolAudio.Pause();			
				
				// Only the per-type sources at indices 0 to 14 are paused here.
				for(int i=0; i<15; i++)
				{
					if(audioSources[i] != null)
					{
						audioSources[i].Pause();
					}				
				}				
			}	
			
			public void OnResumeGame()
			{
				// With sound on, this plays the engine, skid and tool sources and resumes the
				// countdown and nitro sources; with sound off it stops everything instead.
				if(GameSettings.SoundSwitch == 1f)
				{
					engineSound.Play();					
					skidAudio.Play();
					toolAudio.Play();
					
					Resume10SCountDown();
					ResumeNitroBuy();
					ResumeNitroTemp();
				}
				else
				{
					StopAll();
				}
			}
			
			public void StopLoop(SoundType t)
			{
				if(audioSources[(int)t] != null)
					audioSources[(int)t].Stop();
			}
			
			public void StopAll()
			{
				engineSound.Stop();				
				skidAudio.Stop();				
				toolAudio.Stop();
				Stop10SCountDown();
				StopResumeSound();
				StopNitroBuy();
				StopNitroTemp();
				
				for(int i=0; i<15; i++)
				{
					if(audioSources[i] != null)
					{
						audioSources[i].Stop();
					}					
				}			
			}
			
			public void Play10SCountDown()
			{
				// Keeps the returned source, or null, so the countdown can later be paused,
				// resumed and stopped.
				audio10Sec = PlaySoundLoop(SoundType.AUDIO_COUNTDOWN, 1.0f);
			}
			
			public void Stop10SCountDown()
			{
				if(audio10Sec != null)
				{
					audio10Sec.Stop();
				}
				// Clearing the reference keeps Resume10SCountDown from restarting a stopped
				// countdown.
				audio10Sec = null;
			}
			
			public void Pause10SCountDown()
			{
				if(audio10Sec != null)
				{
					audio10Sec.Pause();
				}
			}
			
			
			public void Resume10SCountDown()
			{
				if(audio10Sec != null)
				{
					audio10Sec.Play();
				}
			}
			
			
			public void PlayResumeSound()
			{			
				// Plays once without looping on its own per-type source, which StopResumeSound
				// stops.
				PlaySoundLoop(SoundType.AUDIO_RESUME, 1.0f, false);
			}
			
			public void StopResumeSound()
			{
				StopLoop(SoundType.AUDIO_RESUME);
			}
			
			/// <summary>
			/// id 1 or 2 picks a start clip plus a looping nitro sound, stopping the current pair
			/// first; other ids change nothing.
			/// </summary>
			public void PlayNitroTemp(int id)
			{
				switch(id){
				case 1:
					if(audioNitroTemp != null)
					{
						audioNitroTemp.Stop();
					}
					if(audioNitroTempStart != null)
					{
						audioNitroTempStart.Stop();
					}
					audioNitroTemp = null;
					audioNitroTempStart = null;
					audioNitroTempStart = PlaySoundLoop(SoundType.AUDIO_1_start, 1.0f, false);
					audioNitroTemp = PlaySoundLoop(SoundType.AUDIO_USEN2O, 1.0f);
					
					break;
				case 2:
					if(audioNitroTemp != null)
					{
						audioNitroTemp.Stop();
					}
					
					if(audioNitroTempStart != null)
					{
						audioNitroTempStart.Stop();
					}
					
					audioNitroTemp = null;
					audioNitroTempStart = null;
					audioNitroTempStart = PlaySoundLoop(SoundType.AUDIO_2_start, 1.0f, false);
					audioNitroTemp = PlaySoundLoop(SoundType.AUDIO_USEN2O_2, 1.0f);
					
					break;
				}
					
			}
			
			public void StopNitroTemp()
			{
				if(audioNitroTemp != null)
				{
					audioNitroTemp.Stop();
				}
				
				if(audioNitroTempStart != null)
				{
					audioNitroTempStart.Stop();
				}
				audioNitroTempStart = null;
				audioNitroTemp = null;
			}
			
			public void PauseNitroTemp()
			{
				if(audioNitroTemp != null)
				{
					audioNitroTemp.Pause();
				}
				
				if(audioNitroTempStart != null)
				{
					audioNitroTempStart.Pause();
				}
			}
			
			/// <summary>
			/// Only the looping part resumes; the start clip stays paused.
			/// </summary>
			public void ResumeNitroTemp()
			{
				if(audioNitroTemp != null)
				{
					audioNitroTemp.Play();
				}
			}
			
			public void PlayNitroBuy()
			{
			}
			
			public void StopNitroBuy()
			{
				if(audioNitroBuy != null)
				{
					audioNitroBuy.Stop();
				}
				audioNitroBuy = null;
			}
			
			public void PauseNitroBuy()
			{
				if(audioNitroBuy != null)
				{
					audioNitroBuy.Pause();
				}
			}
			
			public void ResumeNitroBuy()
			{
				if(audioNitroBuy != null)
				{
					audioNitroBuy.Play();
				}
			}
			
			
}
