/*
 * Loads a fixed set of sound effects and a list of songs, each song paired with its own volume,
 * and serves them to the rest of the game. One-shot effects play at once with volume and pitch
 * from settings and a stereo pan worked out by the camera. Looping effects are handed out as
 * SoundEffectInstance objects that callers start and pause through ActivateInstance and
 * DeactivateInstance. Background music is shuffled from the song list by UpdateMusic, which is
 * meant to be called repeatedly. LoadContent must run before any other member, because it fills
 * every effect field and the song list, and Camera must be set before any Sound method or GetPan
 * is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Impulse
{
    //a song with an explicitly defined volume (i.e. altering the game's default volume for this song)
    public class SongVolume
    {
        #region Accessors

        /// <summary>
        /// Song plus its own volume factor; UpdateMusic multiplies this factor with the music
        /// settings.
        /// </summary>
        public Song Song { get; private set; }
        public float Volume { get; private set; }

        #endregion

        public SongVolume(Song song, float volume)
        {
            Song = song;
            // Keeps the factor within 0 to 1, so 1.3 becomes 1 and -0.2 becomes 0.
            Volume = MathHelper.Clamp(volume, 0, 1f);
        }
    }

    static class AudioHelper
    {
        /// <summary>
        /// Pool that UpdateMusic shuffles from. Each LoadContent call appends to it, and nothing
        /// here removes entries.
        /// </summary>
        private static List<SongVolume> m_songs = new List<SongVolume>();
        private static ContentManager m_content;
        private static SoundEffect m_effectExplode;
        private static SoundEffect m_effectLaser;
        private static SoundEffect m_effectMineBeep;
        private static SoundEffect m_effectMissileEngine;
        private static SoundEffect m_effectPlayerEngine;
        private static SoundEffect m_effectSeekerOn;
        private static SoundEffect m_effectSeekerOff;
        private static SoundEffect m_effectTurretOn;
        private static SoundEffect m_effectTurretOff;
        private static SoundEffect m_effectVictory;

        /// <summary>
        /// Previous pick, so the shuffle loop can avoid playing the same song twice in a row.
        /// </summary>
        private static SongVolume m_lastSong = null;
        /// <summary>
        /// Song whose volume UpdateMusic applies; stays null until the first pick.
        /// </summary>
        private static SongVolume m_currentSong = null;

        #region Accessors

        /// <summary>
        /// Needed by GetPan, so every Sound method depends on it being set.
        /// </summary>
        public static Camera Camera { get; set; }

        #endregion

        //basically a static constructor for this utility class
        public static void LoadContent(ContentManager c)
        {
            m_content = c;

            //load fx
            m_effectExplode = c.Load<SoundEffect>(@"Sounds\explode");
            m_effectLaser = c.Load<SoundEffect>(@"Sounds\laser");
            m_effectMineBeep = c.Load<SoundEffect>(@"Sounds\minebeep");
            m_effectMissileEngine = c.Load<SoundEffect>(@"Sounds\missileengine");
            m_effectPlayerEngine = c.Load<SoundEffect>(@"Sounds\playerengine");
            m_effectSeekerOn = c.Load<SoundEffect>(@"Sounds\seekeron");
            m_effectSeekerOff = c.Load<SoundEffect>(@"Sounds\seekeroff");
            m_effectTurretOn = c.Load<SoundEffect>(@"Sounds\turreton");
            m_effectTurretOff = c.Load<SoundEffect>(@"Sounds\turretoff");
            m_effectVictory = c.Load<SoundEffect>(@"Sounds\victory");

            //songs
            m_songs.Add(new SongVolume(c.Load<Song>(@"Music\12am"), 0.6f));
            // The second argument is the song's own volume factor, which lets quieter or louder
            // tracks be evened out.
            m_songs.Add(new SongVolume(c.Load<Song>(@"Music\apollo"), 0.6f));
            m_songs.Add(new SongVolume(c.Load<Song>(@"Music\bihanga"), 0.6f));
            m_songs.Add(new SongVolume(c.Load<Song>(@"Music\daedalus"), 0.6f));
            m_songs.Add(new SongVolume(c.Load<Song>(@"Music\ethmos"), 0.6f));
            m_songs.Add(new SongVolume(c.Load<Song>(@"Music\interstyssal"), 0.6f));
            m_songs.Add(new SongVolume(c.Load<Song>(@"Music\mariana"), 0.6f));
            m_songs.Add(new SongVolume(c.Load<Song>(@"Music\nega_zone"), 0.6f));
            m_songs.Add(new SongVolume(c.Load<Song>(@"Music\quasar"), 0.6f));
            m_songs.Add(new SongVolume(c.Load<Song>(@"Music\questions_without_answers"), 0.8f));
            m_songs.Add(new SongVolume(c.Load<Song>(@"Music\tribute"), 0.4f));
            m_songs.Add(new SongVolume(c.Load<Song>(@"Music\fishing_for_substance"), 0.6f));
            m_songs.Add(new SongVolume(c.Load<Song>(@"Music\clouds_taste_metallic"), 0.6f));
            m_songs.Add(new SongVolume(c.Load<Song>(@"Music\deluge"), 0.5f));
            m_songs.Add(new SongVolume(c.Load<Song>(@"Music\kraft_lite"), 0.6f));
            m_songs.Add(new SongVolume(c.Load<Song>(@"Music\echoes_of_eternity"), 1f));
            m_songs.Add(new SongVolume(c.Load<Song>(@"Music\loner"), 1f));
            m_songs.Add(new SongVolume(c.Load<Song>(@"Music\sparks"), 1f));
            m_songs.Add(new SongVolume(c.Load<Song>(@"Music\president_obama_is_a_juggalo"), 0.8f));
            m_songs.Add(new SongVolume(c.Load<Song>(@"Music\zin_kibarus_guitar"), 0.8f));
            m_songs.Add(new SongVolume(c.Load<Song>(@"Music\elemental_fog"), 0.8f));
            m_songs.Add(new SongVolume(c.Load<Song>(@"Music\prime_ribs"), 0.8f));
            m_songs.Add(new SongVolume(c.Load<Song>(@"Music\sandsea_sanskrit"), 0.8f));
            m_songs.Add(new SongVolume(c.Load<Song>(@"Music\dmmwwp"), 0.8f));
            m_songs.Add(new SongVolume(c.Load<Song>(@"Music\when_you_find_a_stranger_in_the_alps"), 0.8f));
            m_songs.Add(new SongVolume(c.Load<Song>(@"Music\a_shrine_for_my_mind"), 0.8f));
            m_songs.Add(new SongVolume(c.Load<Song>(@"Music\combustion_project_a_ok"), 0.8f));
            //do not let the MediaPlayer repeat on its own
            MediaPlayer.IsRepeating = false;

            // Applies the saved effects volume immediately, so effects obey it from the first
            // sound.
            RefreshVolumeLevels();
        }

        public static void RefreshVolumeLevels()
        {
            // Converting before dividing keeps the fraction: a setting of 7 gives a master volume
            // of 0.7.
            SoundEffect.MasterVolume = Convert.ToSingle(Settings.Default.VolumeEffects) / 10;
        }

        public static float GetPan(Vector2 displacement)
        {
            // Pan comes from the camera, so a null Camera throws NullReferenceException here.
            return Camera.GetPan(displacement);
        }

        public static float GetEnginePitch(float engineStrength)
        {
            //map the engine strength onto a pitch in the range -1 to 1
            float pitch = (float)Math.Atan(engineStrength) * Settings.Default.EnginePitchConstant - 1f;
            // Atan maps a strength of 0 or more onto 0 up to just under π/2. A strength of 0
            // always gives a pitch of -1, and stronger engines rise toward
            // (π/2)·EnginePitchConstant − 1. The clamp keeps the result within SoundEffect's pitch
            // range of -1 to 1.
            return MathHelper.Clamp(pitch, -1f, 1f);
        }

        //keeps the MediaPlayer playing a new song whenever the current one has stopped
        public static void UpdateMusic()
        {
            //is volume set to sounds?
            if (Settings.Default.VolumeMusic > 0)
            {
                //is the MediaPlayer currently playing stuff?
                if (MediaPlayer.State != MediaState.Playing)
                {
                    //dynamically picks a song w/o repeating the previous song assuming there's more than 1 to pick from!

                    //try a random song
                    int tries = 0;
                    // Cleared so the while loop below runs at least once.
                    m_currentSong = null;
                    // Ends once a pick differs from the previous song or the try count reaches
                    // ShuffleLoopBreak. With only one song loaded, every pick matches the previous
                    // song, so the try limit is what stops the loop.
                    while ((m_currentSong == null || m_currentSong == m_lastSong) && tries < Settings.Default.ShuffleLoopBreak)
                    {
                        // Floors the random draw scaled by the list size; with the 27 songs loaded
                        // above, a draw of 0.5 gives floor(13.5) = 13.
                        m_currentSong = m_songs[Convert.ToInt32(Math.Floor(RandomHelper.GetNextFloat() * m_songs.Count))];
                        tries++;
                    }

                    MediaPlayer.Play(m_currentSong.Song);
                    // Recorded after playing, so the next pick steers away from this song.
                    m_lastSong = m_currentSong;
                }

                //(continue to) update volume level
                MediaPlayer.Volume = m_currentSong.Volume * Settings.Default.VolumeMusicConstant * Convert.ToSingle(Settings.Default.VolumeMusic) / 10;
            }
            else
            {
                // Runs on every call while music is set to 0. Once the setting goes back up,
                // MediaPlayer is no longer Playing, so a fresh song is picked.
                MediaPlayer.Stop();
            }
        }

        public static void SoundExplosion(Vector2 displacement)
        {
            // Volume and pitch come from settings, and the pan comes from the sound's displacement
            // through the camera.
            m_effectExplode.Play(Settings.Default.SoundExplodeVolume, Settings.Default.SoundExplodePitch, AudioHelper.GetPan(displacement));
        }

        public static void SoundLaser(Vector2 displacement)
        {
            m_effectLaser.Play(Settings.Default.SoundLaserVolume, Settings.Default.SoundLaserPitch, AudioHelper.GetPan(displacement));
        }

        public static void SoundMineBeep(Vector2 displacement, float pitch)
        {
            // Unlike the other one-shots, the pitch comes from the caller.
            m_effectMineBeep.Play(Settings.Default.SoundMineVolume, pitch, AudioHelper.GetPan(displacement));
        }

        public static void SoundSeekerOn(Vector2 displacement)
        {
            m_effectSeekerOn.Play(Settings.Default.SoundSeekerOnVolume, Settings.Default.SoundSeekerOnPitch, AudioHelper.GetPan(displacement));
        }

        public static void SoundSeekerOff(Vector2 displacement)
        {
            m_effectSeekerOff.Play(Settings.Default.SoundSeekerOffVolume, Settings.Default.SoundSeekerOffPitch, AudioHelper.GetPan(displacement));
        }

        public static void SoundTurretOn(Vector2 displacement)
        {
            m_effectTurretOn.Play(Settings.Default.SoundTurretOnVolume, Settings.Default.SoundTurretOnPitch, AudioHelper.GetPan(displacement));
        }

        public static void SoundTurretOff(Vector2 displacement)
        {
            m_effectTurretOff.Play(Settings.Default.SoundTurretOffVolume, Settings.Default.SoundTurretOffPitch, AudioHelper.GetPan(displacement));
        }

        public static void SoundVictory(Vector2 displacement)
        {
            m_effectVictory.Play(Settings.Default.SoundVictoryVolume, Settings.Default.SoundVictoryPitch, AudioHelper.GetPan(displacement));
        }

        //world utility methods

        public static void ActivateInstance(SoundEffectInstance instance)
        {
            // A stopped instance restarts from the beginning; otherwise Resume continues a paused
            // one from where it stopped.
            if (instance.State == SoundState.Stopped)
            {
                instance.Play();
            }
            else
            {
                instance.Resume();
            }
        }

        public static void DeactivateInstance(SoundEffectInstance instance)
        {
            // Pauses rather than stops, so a later ActivateInstance resumes from the same
            // position.
            instance.Pause();
        }

        //SoundEffectInstance methods
        public static SoundEffectInstance GetNewPlayerEngineInstance()
        {
            // Each call creates a separate instance, which the caller keeps and drives through
            // ActivateInstance and DeactivateInstance.
            return m_effectPlayerEngine.CreateInstance();
        }

        public static SoundEffectInstance GetNewMineBeepInstance()
        {
            return m_effectMineBeep.CreateInstance();
        }

        public static SoundEffectInstance GetNewMissileEngineInstance()
        {
            return m_effectMissileEngine.CreateInstance();
        }
    }
}
