// Stand-in for the VoxelBusters native-plugin kit: Sharing (Twitter and Facebook share
// composers). Nothing is posted; the share is printed and reported as finished.
// The environment variable GAME_NO_SHARING=1 makes both services unavailable.

using System;

namespace VoxelBusters.NativePlugins
{
	public enum eShareResult
	{
		CLOSED,
		FINISHED
	}

	public abstract class ShareComposer
	{
		private bool m_bScreenShotAttached;

		internal ShareComposer()
		{
		}

		public void AttachScreenShot()
		{
			m_bScreenShotAttached = true;
		}

		internal bool IsScreenShotAttached
		{
			get { return m_bScreenShotAttached; }
		}

		internal abstract string ServiceName { get; }

		internal virtual string SharedText
		{
			get { return null; }
		}
	}

	public class TwitterShareComposer : ShareComposer
	{
		public string Text { get; set; }

		internal override string ServiceName
		{
			get { return "Twitter"; }
		}

		internal override string SharedText
		{
			get { return Text; }
		}
	}

	public class FBShareComposer : ShareComposer
	{
		internal override string ServiceName
		{
			get { return "Facebook"; }
		}
	}

	public class Sharing
	{
		internal Sharing()
		{
		}

		public bool IsTwitterShareServiceAvailable()
		{
			return IsAvailable();
		}

		public bool IsFBShareServiceAvailable()
		{
			return IsAvailable();
		}

		public void ShowView(ShareComposer composer, Action<eShareResult> onCompletion)
		{
			if (!IsAvailable())
			{
				UnityEngine.Debug.Log("Sharing: " + composer.ServiceName + " is not available.");
				onCompletion?.Invoke(eShareResult.CLOSED);
				return;
			}
			string strText = composer.SharedText;
			UnityEngine.Debug.Log("Sharing: shared on " + composer.ServiceName
				+ (strText != null ? ", text \"" + strText + "\"" : ", no text")
				+ (composer.IsScreenShotAttached ? ", with screenshot." : ", without screenshot."));
			onCompletion?.Invoke(eShareResult.FINISHED);
		}

		/// <summary>
		/// Any value other than exactly "1", unset included, counts as available. The kit instead
		/// asks the device whether the share service can be used.
		/// </summary>
		private static bool IsAvailable()
		{
			return Environment.GetEnvironmentVariable("GAME_NO_SHARING") != "1";
		}
	}
}
