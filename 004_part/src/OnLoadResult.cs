public delegate void OnLoadResult ();
