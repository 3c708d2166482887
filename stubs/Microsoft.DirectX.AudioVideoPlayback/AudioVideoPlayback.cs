// Stand-in de Microsoft.DirectX.AudioVideoPlayback (Managed DirectX, solo Windows; ningún
// registro lo sirve). Hace las veces del dispositivo de reproducción y del renderizador: no suena
// ni dibuja nada. La duración es la del propio archivo, leída con TagLibSharp, y la posición corre
// con el reloj mientras reproduce y se detiene exactamente en la duración. Una vez liberado, Play,
// Pause y Stop lanzan ObjectDisposedException.
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Microsoft.DirectX.AudioVideoPlayback
{
	//Estado de la reproducción
	public enum PlaybackState
	{
		Stopped,
		Paused,
		Running
	}
	//Base común de audio y video
	public abstract class Playback : IDisposable
	{
		//Duración del archivo en segundos
		private double duracion;
		//Posición al último Play, Pause o cambio de posición
		private double inicio=0;
		//Reloj de la reproducción
		private Stopwatch reloj=new Stopwatch();
		private PlaybackState estado=PlaybackState.Stopped;
		private bool liberado=false;
		//Abre el archivo; uno que falta o no se puede leer lanza una excepción
		protected Playback(string fileName)
		{
			TagLib.File f=TagLib.File.Create(fileName);
			duracion=f.Properties.Duration.TotalSeconds;
			f.Dispose();
		}
		public double Duration
		{
			get{return duracion;}
		}
		public double CurrentPosition
		{
			get{return Math.Min(inicio+reloj.Elapsed.TotalSeconds,duracion);}
			set
			{
				inicio=Math.Min(Math.Max(value,0),duracion);
				if(reloj.IsRunning)
					reloj.Restart();
				else
					reloj.Reset();
			}
		}
		public PlaybackState State
		{
			get{return estado;}
		}
		public void Play()
		{
			Usable();
			reloj.Start();
			estado=PlaybackState.Running;
		}
		public void Pause()
		{
			Usable();
			inicio=CurrentPosition;
			reloj.Reset();
			estado=PlaybackState.Paused;
		}
		//Detiene y regresa al principio
		public void Stop()
		{
			Usable();
			inicio=0;
			reloj.Reset();
			estado=PlaybackState.Stopped;
		}
		public void Dispose()
		{
			if(!liberado)
				Stop();
			liberado=true;
		}
		//Lanza ObjectDisposedException si ya se liberó
		private void Usable()
		{
			if(liberado)
				throw new ObjectDisposedException(GetType().Name);
		}
	}
	public class Audio : Playback
	{
		public Audio(string fileName) : base(fileName)
		{
		}
	}
	public class Video : Playback
	{
		//Control donde se dibujaría el video
		public Control Owner{get;set;}
		public Video(string fileName) : base(fileName)
		{
		}
	}
}
