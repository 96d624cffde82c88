/*
 * Stand-in for the native TTS2 paint engine paintlib.dll that 052's TTSCalculator calls; the engine
 * and its paint data files can't be had. Each entry point writes the panels it is given to the task
 * list file and the blend panels to the blend list file (one a line), leaves the time as it is and
 * answers 0 (TTS2PaintError.Success).
 * Build: gcc -shared -fPIC -o libpaintlib.so paintlib.c
 */
#include <stdio.h>

static void write_list(const char *file, const char *list)
{
    FILE *out;
    if (file == NULL || *file == '\0')
        return;
    out = fopen(file, "w");
    if (out == NULL)
        return;
    for (; list != NULL && *list != '\0'; list++)
        fputc(*list == ',' ? '\n' : *list, out);
    fclose(out);
}

int CalculateCombinationPaintBlend(const char *projRef, const char *panelList, const char *wrkRef,
    const char *dataFileLocation, const char *taskListFile, const char *blendListFile, float *time, int pointer)
{
    write_list(taskListFile, panelList);
    write_list(blendListFile, "");
    return 0;
}

int CalculateCombPaintBlendsRemoteProject(const char *projRef, const char *panelList, const char *wrkRef,
    const char *blendList, const char *dataFileLocation, const char *projectFileLocation,
    const char *taskListFile, const char *blendListFile, float *time, int pointer)
{
    write_list(taskListFile, panelList);
    write_list(blendListFile, blendList);
    return 0;
}

int CalculateCombPaintBlendsRepair(const char *projRef, const char *panelList, const char *wrkRef,
    const char *blendList, const char *repairList, const char *dataFileLocation, const char *projectFileLocation,
    const char *taskListFile, const char *blendListFile, float *time, int pointer)
{
    write_list(taskListFile, panelList);
    write_list(blendListFile, blendList);
    return 0;
}
