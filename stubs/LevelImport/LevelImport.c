/*
 * Stands in for LevelImport.dll, the product's native helper (not in the repo): level-group files (*.map),
 * the legacy highscore and handicap import files, the default player name, NextRnd and replay files.
 * Built into libLevelImport.so, which Mono loads for DllImport("LevelImport.dll").
 *
 * All numbers are little-endian; "string" is a .NET BinaryWriter string (7-bit-encoded byte length, UTF-8 bytes);
 * "bool" is one byte (0 = false).
 *
 * Level-group file: "DUCKMAP" (7 bytes), Int16 version (3), string group name, Int64 date 1 and Int64 date 2
 * (DateTime.ToBinary), Int16 round, bool single, bool team, string group id, Int32 level count, then per level:
 * string name, Int16 width, Int16 height, bool wrapX, bool wrapY, width*height Int16 cells (row by row, x fastest).
 *
 * Highscore import file: Int32 table count, then per table 15 single entries followed by 15 team entries
 * (rank 1 first), each: string name, Int32 score, Int32 time.
 *
 * Handicap import file: Int32 entry count, then per entry: string group id, Int32 value.
 *
 * Replay file (level file + ".rep"): string name, UInt32 seed of NextRnd, Int16 player count, then per step:
 * bool up, down, left, right, touch, ignite, noSwitch, Int32 dynamite.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>
#include <time.h>
#include <unistd.h>
#include <pwd.h>

typedef struct {
	char *name;
	int16_t width, height;
	unsigned char wrapX, wrapY;
	int16_t *cells;
} Level;

typedef struct {
	char *name;
	int32_t score, time;
} Score;

typedef struct {
	char *group;
	int32_t value;
} HandicapEntry;

static char *groupName, *groupId;
static short date1[7], date2[7];
static int16_t round_;
static int single_, team_, levelCount, levelsRead, current = -1;
static Level *levels;

static Score *scores;
static int tableCount;

static HandicapEntry *handicaps;
static int handicapCount;

static uint32_t rnd;
static int rndSeeded;

static FILE *recordFile, *replayFile;
static int16_t replayPlayers;
static unsigned char step[7];
static int32_t stepDynamite;

static int rd(FILE *f, void *p, size_t n)
{
	return fread(p, 1, n, f) == n;
}

static char *rdstr(FILE *f)
{
	uint32_t len = 0;
	int shift = 0, c;
	char *s;

	do {
		if ((c = fgetc(f)) == EOF || shift > 28)
			return NULL;
		len |= (uint32_t)(c & 0x7f) << shift;
		shift += 7;
	} while (c & 0x80);
	s = malloc((size_t)len + 1);
	if (s == NULL || !rd(f, s, len)) {
		free(s);
		return NULL;
	}
	s[len] = 0;
	return s;
}

static void wrstr(FILE *f, const char *s)
{
	size_t len = strlen(s), n = len;

	while (n >= 0x80) {
		fputc((int)(n & 0x7f) | 0x80, f);
		n >>= 7;
	}
	fputc((int)n, f);
	fwrite(s, 1, len, f);
}

static char *ret(const char *s)
{
	return strdup(s != NULL ? s : "");
}

static void splitDate(int64_t binary, short *d)
{
	int64_t ticks = binary & 0x3FFFFFFFFFFFFFFFLL;
	time_t t;
	struct tm tm;

	if (binary < 0) {
		/* Kind Local: UTC ticks, shown in this machine's time zone */
		if (ticks > 0x4000000000000000LL - 864000000000LL)
			ticks -= 0x4000000000000000LL;
		t = (time_t)(ticks / 10000000 - 62135596800LL);
		localtime_r(&t, &tm);
		ticks += (int64_t)tm.tm_gmtoff * 10000000;
	}
	t = (time_t)(ticks / 10000000 - 62135596800LL);
	gmtime_r(&t, &tm);
	d[0] = (short)(tm.tm_year + 1900);
	d[1] = (short)(tm.tm_mon + 1);
	d[2] = (short)tm.tm_mday;
	d[3] = (short)tm.tm_hour;
	d[4] = (short)tm.tm_min;
	d[5] = (short)tm.tm_sec;
	d[6] = (short)(ticks / 10000 % 1000);
}

static void freeGroup(void)
{
	int i;

	for (i = 0; i < levelsRead; i++) {
		free(levels[i].name);
		free(levels[i].cells);
	}
	free(levels);
	free(groupName);
	free(groupId);
	levels = NULL;
	groupName = groupId = NULL;
	memset(date1, 0, sizeof(date1));
	memset(date2, 0, sizeof(date2));
	round_ = 0;
	single_ = team_ = levelCount = levelsRead = 0;
	current = -1;
}

static int readLevel(FILE *f, Level *l)
{
	size_t n;

	if ((l->name = rdstr(f)) == NULL || !rd(f, &l->width, 2) || !rd(f, &l->height, 2) || !rd(f, &l->wrapX, 1) || !rd(f, &l->wrapY, 1) || l->width < 0 || l->height < 0)
		return 0;
	n = (size_t)l->width * (size_t)l->height;
	l->cells = malloc(n * 2 + 1);
	return l->cells != NULL && rd(f, l->cells, n * 2);
}

int LoadLevelGroup(const char *path, int loadLevels, const char *name, const char *code)
{
	FILE *f;
	char magic[7];
	int16_t version;
	int64_t d1, d2;
	unsigned char flags[2];
	int32_t n;
	int result = 0;

	freeGroup();
	if ((f = fopen(path, "rb")) == NULL)
		return 1;
	if (!rd(f, magic, 7) || memcmp(magic, "DUCKMAP", 7) != 0)
		result = 2;
	else if (!rd(f, &version, 2) || version != 3)
		result = 3;
	else if ((groupName = rdstr(f)) == NULL || !rd(f, &d1, 8) || !rd(f, &d2, 8) || !rd(f, &round_, 2) || !rd(f, flags, 2)
			|| (groupId = rdstr(f)) == NULL || !rd(f, &n, 4) || n < 0)
		result = 4;
	else {
		splitDate(d1, date1);
		splitDate(d2, date2);
		single_ = flags[0] != 0;
		team_ = flags[1] != 0;
		levelCount = n;
		if (loadLevels && (levels = calloc((size_t)n + 1, sizeof(Level))) == NULL)
			result = 4;
		while (result == 0 && loadLevels && levelsRead < n)
			if (!readLevel(f, &levels[levelsRead++]))
				result = 4;
	}
	fclose(f);
	if (result != 0)
		freeGroup();
	return result;
}

char *GroupName(void) { return ret(groupName); }
char *idString(void) { return ret(groupId); }
short dat1Year(void) { return date1[0]; }
short dat1Month(void) { return date1[1]; }
short dat1Day(void) { return date1[2]; }
short dat1Hour(void) { return date1[3]; }
short dat1Minute(void) { return date1[4]; }
short dat1Second(void) { return date1[5]; }
short dat1Millisecond(void) { return date1[6]; }
short dat2Year(void) { return date2[0]; }
short dat2Month(void) { return date2[1]; }
short dat2Day(void) { return date2[2]; }
short dat2Hour(void) { return date2[3]; }
short dat2Minute(void) { return date2[4]; }
short dat2Second(void) { return date2[5]; }
short dat2Millisecond(void) { return date2[6]; }
short rNum(void) { return round_; }
int isSingle(void) { return single_; }
int isTeam(void) { return team_; }
int lvlCount(void) { return levelCount; }

int lvlFirst(void)
{
	current = 0;
	return levelsRead > 0;
}

int lvlNext(void)
{
	if (current + 1 < levelsRead) {
		current++;
		return 1;
	}
	current = levelsRead;
	return 0;
}

static Level *currentLevel(void)
{
	return current >= 0 && current < levelsRead ? &levels[current] : NULL;
}

char *lvlName(void) { return ret(currentLevel() != NULL ? currentLevel()->name : NULL); }
short lvlWidth(void) { return currentLevel() != NULL ? currentLevel()->width : 0; }
short lvlHeight(void) { return currentLevel() != NULL ? currentLevel()->height : 0; }
int lvlWrapX(void) { return currentLevel() != NULL && currentLevel()->wrapX != 0; }
int lvlWrapY(void) { return currentLevel() != NULL && currentLevel()->wrapY != 0; }

short lvlCell(int x, int y)
{
	Level *l = currentLevel();

	if (l == NULL || x < 0 || y < 0 || x >= l->width || y >= l->height)
		return 0;
	return l->cells[y * l->width + x];
}

int LoadHighscore(const char *path)
{
	FILE *f;
	int32_t n;
	int i, got = 0, result = 0;

	for (i = 0; i < tableCount * 30; i++)
		free(scores[i].name);
	free(scores);
	scores = NULL;
	tableCount = 0;
	if ((f = fopen(path, "rb")) == NULL)
		return 1;
	if (!rd(f, &n, 4) || n < 0 || (scores = calloc((size_t)n * 30 + 1, sizeof(Score))) == NULL)
		result = 2;
	for (; result == 0 && got < n * 30; got++)
		if ((scores[got].name = rdstr(f)) == NULL || !rd(f, &scores[got].score, 4) || !rd(f, &scores[got].time, 4))
			result = 2;
	fclose(f);
	if (result != 0) {
		for (i = 0; i < got; i++)
			free(scores[i].name);
		free(scores);
		scores = NULL;
		return result;
	}
	tableCount = n;
	return 0;
}

int HighscoreCount(void) { return tableCount; }

static Score *score(int level, int rank, int single)
{
	if (level < 0 || level >= tableCount || rank < 1 || rank > 15)
		return NULL;
	return &scores[level * 30 + (single ? 0 : 15) + rank - 1];
}

char *HighscoreName(int level, int rank, int single)
{
	Score *s = score(level, rank, single);

	return ret(s != NULL ? s->name : NULL);
}

int HighscoreScore(int level, int rank, int single)
{
	Score *s = score(level, rank, single);

	return s != NULL ? s->score : 0;
}

int HighscoreTime(int level, int rank, int single)
{
	Score *s = score(level, rank, single);

	return s != NULL ? s->time : 0;
}

int LoadHandicaps(const char *path)
{
	FILE *f;
	int32_t n;
	int i, got = 0, result = 0;

	for (i = 0; i < handicapCount; i++)
		free(handicaps[i].group);
	free(handicaps);
	handicaps = NULL;
	handicapCount = 0;
	if ((f = fopen(path, "rb")) == NULL)
		return 1;
	if (!rd(f, &n, 4) || n < 0 || (handicaps = calloc((size_t)n + 1, sizeof(HandicapEntry))) == NULL)
		result = 2;
	for (; result == 0 && got < n; got++)
		if ((handicaps[got].group = rdstr(f)) == NULL || !rd(f, &handicaps[got].value, 4))
			result = 2;
	fclose(f);
	if (result != 0) {
		for (i = 0; i < got; i++)
			free(handicaps[i].group);
		free(handicaps);
		handicaps = NULL;
		return result;
	}
	handicapCount = n;
	return 0;
}

int HandicapCount(void) { return handicapCount; }
char *HandicapGroup(int i) { return ret(i >= 0 && i < handicapCount ? handicaps[i].group : NULL); }
int Handicap(int i) { return i >= 0 && i < handicapCount ? handicaps[i].value : 0; }

char *GetPlayerName(void)
{
	struct passwd *pw = getpwuid(getuid());

	return ret(pw != NULL ? pw->pw_name : getenv("USER"));
}

static void seedRnd(uint32_t seed)
{
	rnd = seed;
	rndSeeded = 1;
}

short NextRnd(short max)
{
	if (!rndSeeded)
		seedRnd((uint32_t)time(NULL));
	rnd = rnd * 1103515245u + 12345u;
	return max > 0 ? (short)((rnd >> 16) % (uint32_t)max) : 0;
}

void StopRecord(const char *file)
{
	if (recordFile != NULL)
		fclose(recordFile);
	if (replayFile != NULL)
		fclose(replayFile);
	recordFile = replayFile = NULL;
	memset(step, 0, sizeof(step));
	stepDynamite = 0;
}

int StartRecord(const char *file, int mode, const char *name, const char *code)
{
	char *path = malloc(strlen(file) + 5);
	uint32_t seed;

	StopRecord(file);
	replayPlayers = 0;
	strcpy(path, file);
	strcat(path, ".rep");
	if (mode == 1 && (recordFile = fopen(path, "wb")) != NULL) {
		seed = (uint32_t)time(NULL);
		seedRnd(seed);
		replayPlayers = 1;
		wrstr(recordFile, name != NULL ? name : "");
		fwrite(&seed, 4, 1, recordFile);
		fwrite(&replayPlayers, 2, 1, recordFile);
		fflush(recordFile);
	} else if (mode == 2 && (replayFile = fopen(path, "rb")) != NULL) {
		char *recordedName = rdstr(replayFile);

		if (recordedName == NULL || !rd(replayFile, &seed, 4) || !rd(replayFile, &replayPlayers, 2)) {
			fclose(replayFile);
			replayFile = NULL;
			replayPlayers = 0;
		} else
			seedRnd(seed);
		free(recordedName);
	}
	free(path);
	return recordFile != NULL || replayFile != NULL;
}

void RecordMove(int up, int down, int left, int right, int touch, int ignite, int noSwitch, int dynamite)
{
	unsigned char b[7];
	int32_t d = dynamite;

	if (recordFile == NULL)
		return;
	b[0] = up != 0;
	b[1] = down != 0;
	b[2] = left != 0;
	b[3] = right != 0;
	b[4] = touch != 0;
	b[5] = ignite != 0;
	b[6] = noSwitch != 0;
	fwrite(b, 1, 7, recordFile);
	fwrite(&d, 4, 1, recordFile);
	fflush(recordFile);
}

void NextReplayStep(void)
{
	if (replayFile == NULL || !rd(replayFile, step, 7) || !rd(replayFile, &stepDynamite, 4)) {
		memset(step, 0, sizeof(step));
		stepDynamite = 0;
	}
}

int ReplayUp(void) { return step[0] != 0; }
int ReplayDown(void) { return step[1] != 0; }
int ReplayLeft(void) { return step[2] != 0; }
int ReplayRight(void) { return step[3] != 0; }
int ReplayTouch(void) { return step[4] != 0; }
int ReplayIgnit(void) { return step[5] != 0; }
int ReplayNoSwitch(void) { return step[6] != 0; }
short ReplayDynamite(void) { return (short)stepDynamite; }
short ReplayNumPlayer(void) { return replayPlayers; }
