/* Stands in for the IP-camera stream decoder library (hwDecodeSDK) whose Decode_* functions
 * MainForm declares in MainForm.AboutImageSizeAndDecoderTypes.cs. The library and its cameras can't be had here, so the
 * functions are plain and report failure: no decoder context is created (NULL), starting video
 * fails (-1), and the size, recorder and destroy calls do nothing, so the program takes its own
 * error path. */
typedef void *HANDLE;
typedef void (*VideoSizeCB)(int width, int height, HANDLE context);

HANDLE Decode_CreateCtrl(void) { return 0; }
void Decode_DestroyCtrl(HANDLE ctx) { }
void Decode_SetVideoSizeCallBack(HANDLE ctx, VideoSizeCB cb, HANDLE user) { }
int Decode_StartVideo(HANDLE ctx, int mode, HANDLE hwnd, const char *url) { return -1; }
void Decode_GetSize(HANDLE ctx, int *width, int *height) { }
void Decode_StartRecorder(HANDLE ctx, const char *path) { }
void Decode_StopRecorder(HANDLE ctx) { }
