/*
 * Runs a pause menu that stops game time and audio, and draws its pages plus optional frame-rate,
 * triangle and vertex readouts through immediate-mode GUI. Start pauses at once, so the Main page
 * shows first. Escape in LateUpdate either pauses or returns to Main, and the menu buttons move
 * currentPage among Main, Options and Credits. Paused state is read from Time.timeScale being zero
 * rather than from a flag, so PauseGame and UnPauseGame must stay paired to save and restore the
 * scale. The frame rate comes from FPSUpdate and is drawn as text in OnGUI and as a scrolling line
 * graph in OnPostRender.
 */
using System;
using UnityEngine;

[Serializable]
public class GUImainMenu : MonoBehaviour {
	public GUISkin skin;
	/// <summary>
	/// Z value given to every graph vertex; the pixel matrix already puts x and y in screen pixels.
	/// </summary>
	float gldepth = -0.5f;
	/// <summary>
	/// IsBeginning holds while Time.time is below this. Start stops time at once, so Time.time
	/// stays below it until the first unpause: the first button reads Play, and UnPauseGame
	/// activates start.
	/// </summary>
	float startTime = 0.1f;
		
	public Material mat;
	int tris;
	int verts;
	/// <summary>
	/// Holds the scale in force when PauseGame ran, for UnPauseGame to restore. Start sets the
	/// scale to 1 first, so the saved value is 1.
	/// </summary>
	float savedTimeScale;
	Behaviour pauseFilter;
	bool showfps;
	bool showtris;
	bool showvtx;
	bool showfpsgraph;
	public Color lowFPSColor = Color.red;
	public Color highFPSColor = Color.green;
	/// <summary>
	/// These are the ends of the colour ramp in ShowStatNums. Lerp clamps, so rates below lowFPS
	/// get the low colour and rates above highFPS the high one.
	/// </summary>
	public int lowFPS = 30;
	public int highFPS = 50;
	public GameObject start;
	public string url = "arithmemouse.html";
	public Color statColor = Color.yellow;
	public string[] credits = new string[] {
		"A Solvedex Learning Game",
		"by Sample Author",
		"Copyright (c) 2009-2011 Solvedex Learning",
	};

	public Texture[] crediticons;
	public bool isMenu;
	/// <summary>
	/// Page.None means the game is running; any other value is the page OnGUI draws while paused.
	/// </summary>
	private Page currentPage;


	public virtual void Start() {
		// Holds one sample per screen column, sized once at start.
		fpsarray = new int[Screen.width];
		Time.timeScale = 1.0f;
		PauseGame();
	}

	/// <summary>
	/// Draws the graph in pixel coordinates after the camera renders, once per material pass, then
	/// shifts the samples, so the graph only advances while it is shown and mat is set. Each sample
	/// becomes a vertex at x = column, y = fps. GL.LINES joins vertices in pairs, so columns 0–1,
	/// 2–3 and so on form the segments.
	/// </summary>
	public virtual void OnPostRender() {
		if (showfpsgraph && mat != null) {
			GL.PushMatrix();
			GL.LoadPixelMatrix();
			
			for (int pass = 0; pass < mat.passCount; ++pass) {
				mat.SetPass(pass);
				GL.Begin(GL.LINES);

				for (int x = 0; x < fpsarray.Length; ++x)
					GL.Vertex3(x, fpsarray[x], gldepth);
				
				GL.End();
			}
			GL.PopMatrix();
			ScrollFPS();
		}
	}

	/// <summary>
	/// Moves every sample one slot left, dropping the oldest, then writes the current rate into the
	/// last slot. For a reading of 1000 or more, the last slot keeps the copy of its old value.
	/// </summary>
	public virtual void ScrollFPS() {
		for (int i = 1; i < fpsarray.Length; ++i) {
			fpsarray[i-1] = fpsarray[i];
		}
		if (fps < 1000)
			fpsarray[fpsarray.Length - 1] = (int)fps;
	}

	public static bool IsDashboard() {
		return (Application.platform == RuntimePlatform.OSXDashboardPlayer);
	}
	
	/// <summary>
	/// True for either web player; every other platform counts as not in a browser.
	/// </summary>
	public static bool IsBrowser() {
		bool isBrowser = (Application.platform == RuntimePlatform.OSXWebPlayer);
		if (!(isBrowser)) {
			isBrowser = (Application.platform == RuntimePlatform.WindowsWebPlayer);
		}
		return isBrowser;
	}

	public virtual void LateUpdate() {
		if (showfps || showfpsgraph) {
			FPSUpdate();
		}
		// While running, Escape pauses. While paused, it only returns to the Main page and never
		// unpauses; only the Play/Continue button does that.
		if (Input.GetKeyDown("escape")) {
			if (currentPage == Page.None) {
				PauseGame();
			}
			else {
				currentPage = Page.Main;
			}
		}
	}


	public virtual void OnGUI() {
		bool runInBrowser = true;
		// Draws nothing unless the serial has been accepted or the build is a demo; both flags are
		// compared with true.
		if(  (GUIpasswordA.showPlayButton == runInBrowser)  ||  (demoIsOrIsnt.isDemo == runInBrowser)   ) {
		if (this.skin != null) GUI.skin = this.skin;
		
		// The stat numbers and notice draw even while running; the pages draw only while time is
		// stopped.
		ShowStatNums();
		this.ShowLegal();
		if (IsGamePaused()) {
			GUI.color = statColor;
			
			if (currentPage == Page.Main) {
				PauseMenu();
			}
			else if (currentPage == Page.Options) {
				ShowToolbar();
			}
			else if (currentPage == Page.Credits) {
				ShowCredits();
			}
		}
		}
	}

	/// <summary>
	/// Shows the site name in the bottom-right corner only when IsLegal fails.
	/// </summary>
	public virtual void ShowLegal() {
		if (!IsLegal()) {
			GUI.Label(new Rect(Screen.width - 100, Screen.height - 20, 90, 20), "mathgame.example");
		}
	}

	/// <summary>
	/// Any build outside a browser counts as legal; inside one, the page address must start with
	/// the given prefix.
	/// </summary>
	public virtual bool IsLegal() {
		bool legal = !IsBrowser();
		if (!legal) {
			legal = Application.absoluteURL.StartsWith("http://www.mathgame.example/");
		}
		if (!legal) {
			legal = Application.absoluteURL.StartsWith("http://www.mathgame.example/");
		}
		return legal;
	}

	private string[] toolbarStrings = new string[] {
		"Audio",
		"Graphics",
	};

	private int toolbarInt;
	
	public virtual void ShowToolbar() {
		BeginPage(400, 400);

		// Toolbar returns the index of the selected tab, 0 for Audio or 1 for Graphics, and the
		// switch draws that tab's controls below it.
		toolbarInt = GUILayout.Toolbar(toolbarInt, toolbarStrings);
		switch (toolbarInt) {
			case 0:
				VolumeControl();
			break;
			case 3:
				ShowDevice();
			break;
			case 1:
				Qualities();
				QualityControl();
			break;
			case 2:
				StatControl();
			break;
		}
		
		EndPage();
	}
	
	public virtual void ShowCredits() {
		BeginPage(640, 400);
		
		foreach (string credit in credits) {
			GUILayout.Label(credit);
		}
		
		foreach (Texture icon in crediticons) {
			GUILayout.Label(icon);
		}
		
		this.EndPage();
	}
	
	public virtual void ShowBackButton() {
		// Drawn outside the page area in screen coordinates, 130 pixels below the centre.
		if (GUI.Button(new Rect(Screen.width / 2 - 128, Screen.height / 2 + 130, 256, 128), "Back")) currentPage = Page.Main;
	}

	public virtual void ShowDevice() {
		GUILayout.Label("Unity player version " + Application.unityVersion);
		GUILayout.Label("Graphics: " + SystemInfo.graphicsDeviceName + " " + SystemInfo.graphicsMemorySize + "MB\n" + SystemInfo.graphicsDeviceVersion + "\n" + SystemInfo.graphicsDeviceVendor);
		GUILayout.Label("Shadows: " + SystemInfo.supportsShadows);
		GUILayout.Label("Image Effects: " + SystemInfo.supportsImageEffects);
		GUILayout.Label("Render Textures: " + SystemInfo.supportsRenderTextures);
	}

	public virtual void Qualities() {
		QualityLevel level = QualitySettings.currentLevel;
		if (level == QualityLevel.Fastest) {
			GUILayout.Label("Fastest");
		}
		else if (level == QualityLevel.Fast) {
			GUILayout.Label("Fast");
		}
		else if (level == QualityLevel.Simple) {
			GUILayout.Label("Simple");
		}
		else if (level == QualityLevel.Good) {
			GUILayout.Label("Good");
		}
		else if (level == QualityLevel.Beautiful) {
			GUILayout.Label("Beautiful");
		}
		else if (level == QualityLevel.Fantastic) {
			GUILayout.Label("Fantastic");
		}
	}

	/// <summary>
	/// Each click steps the global quality level by one in that direction.
	/// </summary>
	public virtual void QualityControl() {
		GUILayout.BeginHorizontal();
		
		if (GUILayout.Button("Decrease")) {
			QualitySettings.DecreaseLevel();
		}
		if (GUILayout.Button("Increase")) {
			QualitySettings.IncreaseLevel();
		}
		
		GUILayout.EndHorizontal();
	}

	public virtual void VolumeControl() {
		GUILayout.Label("Volume");
		// Reads and writes the global listener volume directly, in the range 0 to 1.
		AudioListener.volume = GUILayout.HorizontalSlider(AudioListener.volume, 0, 1);
	}

	public virtual void StatControl() {
		GUILayout.BeginHorizontal();
		
		showfps = GUILayout.Toggle(showfps, "FPS");
		showtris = GUILayout.Toggle(showtris, "Triangles");
		showvtx = GUILayout.Toggle(showvtx, "Vertices");
		showfpsgraph = GUILayout.Toggle(showfpsgraph, "FPS Graph");
		
		GUILayout.EndHorizontal();
	}

	private int[] fpsarray;
	private float fps;
	/// <summary>
	/// Turns smoothed frame time into frames per second: 0.02 s gives 50. It is skipped while
	/// paused or when the delta is zero, so the last running value is kept.
	/// </summary>
	public virtual void FPSUpdate() {
		float smooth = Time.smoothDeltaTime;
		if (!IsGamePaused() && (smooth != 0))
			fps = 1.0f / smooth;
	}
	
	/// <summary>
	/// All readouts share a 100 by 200 area in the top-right corner, stacked as fps, triangles,
	/// vertices.
	/// </summary>
	public virtual void ShowStatNums() {
		GUILayout.BeginArea(new Rect(Screen.width - 100, 10, 100, 200));
		
		if (showfps) {
			string fpsText = fps.ToString("#,##0 fps");
			// With lowFPS 30, highFPS 50 and fps 40, t = (40 − 30) / 20 = 0.5, halfway between the
			// two colours.
			GUI.color = Color.Lerp(lowFPSColor, highFPSColor, (fps - lowFPS) / (highFPS - lowFPS));
			GUILayout.Label(fpsText);
		}
		if (showtris || showvtx) {
			// Recounts across the whole scene on every GUI event while either toggle is on.
			this.GetObjectStats();
			GUI.color = statColor;
		}
		if (showtris) GUILayout.Label(tris + "tri");
		if (showvtx) GUILayout.Label(verts + "vtx");
		
		GUILayout.EndArea();
	}

	/// <summary>
	/// Centres a width by height area on screen; EndPage must follow to close it.
	/// </summary>
	public virtual void BeginPage(int width, int height) {
		GUILayout.BeginArea(new Rect((Screen.width - width) / 2, (Screen.height - height) / 2, width, height));
	}
	
	public virtual void EndPage() {
		GUILayout.EndArea();
		// The back button shows on every page except Main.
		if (currentPage != Page.Main) {
			ShowBackButton();
		}
	}

	public virtual bool IsBeginning() {
		return (Time.time < startTime);
	}
	
	public virtual void PauseMenu() {
		BeginPage(200, 200);
		
		// The label reads Play until time first passes startTime.
		if (GUILayout.Button(IsBeginning() ? "Play" : "Continue")) {
			UnPauseGame();
		}
		if (GUILayout.Button("Options")) {
			currentPage = Page.Options;
		}
		if (GUILayout.Button("Credits")) {
			currentPage = Page.Credits;
		}
		if (GUILayout.Button("Quit")) {
			Application.Quit();
		}
		
		EndPage();
	}

	public virtual void GetObjectStats() {
		verts = 0;
		tris = 0;
		// Each call also counts meshes in children, so a mesh is counted once for its own object
		// and once for each active ancestor.
		foreach (GameObject obj in UnityEngine.Object.FindObjectsOfType(typeof(GameObject))) {
			GetObjectStats(obj);
		}
	}

	public virtual void GetObjectStats(GameObject @object) {
		Component[] meshFilters = @object.GetComponentsInChildren(typeof(MeshFilter));
		foreach (MeshFilter meshFilter in meshFilters) {
			// The index count divided by three gives triangles: a cube's 36 indices make 12.
			tris += meshFilter.sharedMesh.triangles.Length / 3;
			verts += meshFilter.sharedMesh.vertexCount;
		}
	}

	/// <summary>
	/// LateUpdate calls this only when currentPage is None, which keeps a zero scale from being
	/// saved over the running one.
	/// </summary>
	public virtual void PauseGame() {
		savedTimeScale = Time.timeScale;
		Time.timeScale = 0.0f;
		AudioListener.pause = true;
		if (pauseFilter != null) pauseFilter.enabled = true;
		currentPage = Page.Main;
	}

	public virtual void UnPauseGame() {
		Time.timeScale = savedTimeScale;
		AudioListener.pause = false;
		if (pauseFilter != null) pauseFilter.enabled = false;
		currentPage = Page.None;
		// On the first unpause the start object is activated, and if scene 0 is loaded the scene
		// named splash loads.
		if (IsBeginning() && (start != null)) {
			start.active = true;
			if (Application.loadedLevel == 0) Application.LoadLevel("splash");
		}
	}

	public virtual bool IsGamePaused() {
		// Pause is read from the scale, so any other code that sets the scale to zero also brings
		// up the menu pages.
		return (Time.timeScale == 0);
	}

	/// <summary>
	/// When the application is paused or resumed while the menu is up, this clears the listener
	/// pause and turns off background running; game time stays stopped.
	/// </summary>
	public virtual void OnApplicationPause(bool pause) {
		if (IsGamePaused()) {
			AudioListener.pause = false;
			Application.runInBackground = false;
		}
	}
}
