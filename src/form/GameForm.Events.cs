/*
 * DoEvent takes the first pending event from the EventMode queue and turns it into game state
 * changes and a dialogue. It does this only while ModeForm and MainMode are both 0. The slot's
 * parameters are copied into EventSuzi and EventSuzi2, and the branch for that event code updates
 * shared fields and queues text through AddKaiwa. It then sets up what comes next through
 * KaiwaNextAction, ModeForm, ModeFormBack or the money fields. Each call then clears that slot,
 * recounts EventMax and stops, so further events wait for later calls. When ModeForm is 43, the
 * second half advances a per-frame animation on pages 3 and 4: rounds set up timed item spawns,
 * items rise and fall through the GaichuUp slot arrays, landings add to GaichuParaPlus, and
 * FormUnload is raised once everything has settled.
 */
namespace form {
using System;
using java.lang;
using java.io;
using System.Collections.Generic;
using bririlin.unity.util;
using bririlin.unity;

public partial class GameForm : MyFormBase {
/// <summary>
/// Called repeatedly, so both halves work as steps: at most one queued event is handled per call,
/// and the ModeForm 43 part moves its animation forward by one frame per call.
/// </summary>
public	void	DoEvent()
	{
		// i, j and k are shared scratch variables across all branches; besides loop counters, j
		// also carries a chosen index, a dialogue mode, a bonus amount or a salary total,
		// depending on the branch.
		int	i, j, k, swap;
		String	temp;

		// Slots are scanned in index order and the break at the end stops after the first slot
		// with EventMode above 0; when ModeForm or MainMode is nonzero, nothing is consumed and
		// the queue waits.
		for (int eventIndex = 0 ; eventIndex < EventMode.Length ; eventIndex ++) {
			if (EventMode[eventIndex] > 0 && ModeForm == 0 && MainMode == 0) {
				// EventTemp and EventTemp2 hold each slot's two parameters; every branch below
				// reads them through EventSuzi and EventSuzi2.
				EventSuzi = EventTemp[eventIndex];
				EventSuzi2 = EventTemp2[eventIndex];

				// Event 1 first calls CallBallEnd(j, 2) for every human slot whose HumanEnabled is
				// above 0, then picks its text by KikakuMode.
				if (EventMode[eventIndex] == 1) {
					for (j = 0 ; j < HumanMax ; j ++) {
						if (HumanEnabled[j] > 0) {
							CallBallEnd(j, 2);
						}
					}

					// KikakuMode 5, 7 and 8 skip the game-slot setup entirely and only queue a
					// line plus a follow-up action (3, 30 or 27).
					if (KikakuMode == 5) {
						temp = StringUtil.Replace(TextFile[2148], AnkenName[ZyuchuAnken[KikakuZyuchu]]);
						AddKaiwa(temp, 0);
						KaiwaNextAction = 3;
					}
					else if (KikakuMode == 7) {
						AddKaiwa(TextFile[2292], 0);
						KaiwaNextAction = 30;
					}
					else if (KikakuMode == 8) {
						temp = TextFile[2293];
						AddKaiwa(temp, 0);
						KaiwaNextAction = 27;
					}
					else {
						// The new game goes into the first GameEnabled entry equal to 0; GameIndex
						// stays -1 when every entry is in use.
						GameIndex = -1;
						for (i = 0 ; i < GameEnabled.Length ; i ++) {
							if (GameEnabled[i] == 0) {
								GameIndex = i;
								break;
							}
						}

						// With no free entry, every index is listed and insertion-sorted by
						// GameDay ascending, and the entry with the smallest GameDay is reused.
						// For example, GameDay {30, 10, 20} sorts to List {1, 2, 0}, so slot 1 is
						// cleared and reused.
						if (GameIndex == -1) {
							ListMax = 0;
							for (i = 0 ; i < GameEnabled.Length ; i ++) {
								List[ListMax ++] = i;
							}
							// The inner loop moves an entry left only while it is strictly
							// smaller, so equal GameDay values keep their index order and the
							// lower index wins a tie.
							for (i = 0 ; i < ListMax ; i ++) {
								for (j = i ; j > 0 ; j --) {
									if (GameDay[List[j]] < GameDay[List[j - 1]]) {
										k = List[j - 1];
										List[j - 1] = List[j  ];
										List[j  ] = k;
									}
									else {
										break;
									}
								}
							}
							// Setting GameEnabled back to 0 marks the reused entry as the one now
							// being filled.
							GameIndex = List[0];
							GameEnabled[GameIndex] = 0;
						}

						// Without a series the title comes from TextFile[85] filled with
						// KikakuProject + 1, so project 0 is shown as 1.
						if (KikakuSeries == -1) {
							GameTitle[GameIndex] = StringUtil.Replace(TextFile[85], JString.ValueOf(KikakuProject + 1));
						}
						else {
							// A series title is the base name plus the number GameSeriesTime + 2;
							// for example, GameSeriesTime 0 gives the suffix 2. A null base falls
							// back to TextFile[87], and null GameHardName or GameSeriesMoto
							// entries for that series are filled with their own fallback texts.
							temp = GameSeriesMoto[KikakuSeries];
							j = GameSeriesTime[KikakuSeries] + 2;
							if (temp == null) {
								temp = TextFile[87];
								if (GameHardName[KikakuSeries] == null) {
									GameHardName[KikakuSeries] = TextFile[88];
								}
								if (GameSeriesMoto[KikakuSeries] == null) {
									GameSeriesMoto[KikakuSeries] = TextFile[89];
								}
							}
							// The base is cut one character at a time from its end until base plus
							// number measures at most 84 in font.StringWidth. The first length
							// that fits is kept, so the longest prefix that fits wins.
							for (i = 0 ; i < StringEx.Length(temp) ; i ++) {
								if (font.StringWidth(StringEx.SubstringJ(temp, 0, StringEx.Length(temp) - i) + j + JString.EMPTY) <= 84) {
									temp = StringEx.SubstringJ(temp, 0, StringEx.Length(temp) - i) + j;
									break;
								}
							}
							GameTitle[GameIndex] = temp;
						}

						// kaiwaMode is the second argument to AddKaiwa at the end of this branch;
						// it stays 17 unless the KikakuPara[4] >= 1 path below sets it to 0.
						int kaiwaMode = 17;
						StatusX = 1;
						// A zero KikakuPara[4] moves mode 0 straight to mode 1 here, so the
						// KikakuMode 0 block below only runs when KikakuPara[4] is nonzero.
						if (KikakuPara[4] == 0 && KikakuMode == 0) {
							KikakuMode = 1;
						}
						if (KikakuMode == 0) {
							if (KikakuSeries == -1) {
								temp = TextFile[2147];
							}
							else {
								temp = StringUtil.Replace(TextFile[2146], GameTitle[KikakuSeries]);
							}
							
							// When it applies, this path sets mode 1 and appends one of two lines;
							// HelpTalk[5] works as a seen-once flag, so TextFile[1335] is added
							// only the first time and TextFile[2145] every time after.
							if (KikakuPara[4] >= 1) {
								KikakuMode = 1;
								kaiwaMode = 0;
								if (HelpTalk[5] == 0) {
									HelpTalk[5] = 1;
									temp += TextFile[1335];
								}
								else {
									temp += TextFile[2145];
								}
							}
						}
						else {
							if (KikakuSeries == -1) {
								if (GameMax == 0) {
									temp = TextFile[2144];
								}
								else {
									temp = StringUtil.Replace(TextFile[2143], JString.ValueOf(GameMax + 1));
								}
							}
							else {
								temp = StringUtil.Replace(TextFile[2141], GameTitle[KikakuSeries]);
							}

							// NewParaBest starts at zero on each call, and an entry is set to 1
							// only where KikakuPara beats the stored KaishaParaBest. The record
							// itself is raised even on the first game, but the flag is set only
							// from GameMax 1 onward.
							NewParaBest = new int[7];
							for (i = 0 ; i < KaishaParaBest.Length ; i ++) {
								if (KaishaParaBest[i] < KikakuPara[i]) {
									KaishaParaBest[i] = KikakuPara[i];
									if (GameMax >= 1) {
										NewParaBest[i] = 1;
									}
								}
							}

							// Index 0 of ZisyaSyain is skipped; every other assigned entry (value
							// 0 or more) gets HumanWait 40 on its mapped human.
							for (i = 1 ; i < KaishaZisyaMax ; i ++) {
								if (ZisyaSyain[i] >= 0) {
									HumanWait[SyainHuman[ZisyaSyain[i]]] = 40;
								}
							}

							// j ends as the index of the largest of KikakuPara[0..3]; strict >
							// keeps the earliest index on ties, so {40, 70, 70, 10} gives j = 1.
							j = 0;
							for (i = 0 ; i < 4 ; i ++) {
								if (KikakuPara[i] > KikakuPara[j]) {
									j = i;
								}
							}
							// The thresholds 30, 60 and 100 choose among four texts naming that
							// parameter; a top value of 70 selects TextFile[1902].
							if (KikakuPara[j] <= 30) {
								temp += StringUtil.Replace(TextFile[1900], ParaName[j]);
							}
							else if (KikakuPara[j] <= 60) {
								temp += StringUtil.Replace(TextFile[1901], ParaName[j]);
							}
							else if (KikakuPara[j] <= 100) {
								temp += StringUtil.Replace(TextFile[1902], ParaName[j]);
							}
							else {
								temp += StringUtil.Replace(TextFile[1903], ParaName[j]);
							}

							// The KumiZyanruNaiyo value for the current genre and content pair
							// adds an extra line for 2, 4 or 5; 1, 3 and any other value add
							// nothing.
							switch (KumiZyanruNaiyo[ZyanruPoint[KikakuZyanru]][NaiyoPoint[KikakuNaiyo]])
							{
							case 1:
							case 3:
								break;
							case 2:
								temp += TextFile[1904];
								break;
							case 4:
								temp += TextFile[1905];
								break;
							case 5:
								temp += TextFile[1906];
								break;
							}

							// Every pass through this else block leaves KikakuMode at 2.
							KikakuMode = 2;
						}

						AddKaiwa(temp, kaiwaMode);
					}
				}

				// Event 2 resets the presentation fields (FormTime, HardHappyou*, DexPanel*)
				// before branching on EventSuzi2.
				if (EventMode[eventIndex] == 2) {
					FormTime = 0;
					HardHappyouMode = 0;
					HardHappyouOpen = 0;
					HardHappyouHand = 0;
					DexPanelMode = 0;
					DexPanelTime = 0;

					HardHappyouMemo = TextFile[91];


					// EventSuzi2 0 marks hardware EventSuzi with HardEnabled 2, stamps it with the
					// current TimeDay and queues KaiwaNextAction 6.
					if (EventSuzi2 == 0) {
						DexIndex = 0;
						HardIndex = EventSuzi;
						HardEnabled[HardIndex] = 2;
						HardDay[HardIndex] = TimeDay;
						temp = StringUtil.Replace(TextFile[2140], MakerName(HardMaker[HardIndex]));
						AddKaiwa(temp, 0);
						KaiwaNextAction = 6;
					}
					else if (EventSuzi2 == 1) {
						// EventSuzi2 1 runs the award ceremony, which has five category slots in
						// DexZyusyoGame.
						DexIndex = 1;
						// Each slot is seeded with -(Rndm(TaisyoMotoCorpMax) + 1). Only slots
						// later overwritten with a game index (0 or more) count as the player's
						// wins in the payout loop.
						for (i = 0 ; i < 5 ; i ++) {
							DexZyusyoGame[i] = -(Rndm(TaisyoMotoCorpMax) + 1);
						}

						// Candidates are enabled games released in the same 48-day block as
						// TimeDay; the +1 on both sides cancels. For example, TimeDay 100 is block
						// 2, which matches GameDay 96 through 143.
						ListMax = 0;
						for (i = 0 ; i < GameEnabled.Length ; i ++) {
							if (GameEnabled[i] >= 1
								&& TimeDay / 48 + 1 == GameDay[i] / 48 + 1) {
								List[ListMax ++] = i;
							}
						}

						// Both arrays are indexed by game index, not by position in List.
						// GameListEnabled marks a game that has already won, so one game takes at
						// most one category.
						int [] GameListEnabled = new int [32];
						int [] ListPoint = new int [32];

						// TaisyoCorpMax is reset to TaisyoMotoCorpMax before AddTaisyoCorp adds
						// each candidate title with KaishaName.
						TaisyoCorpMax = TaisyoMotoCorpMax;
						if (main.MyConfig.PRINT) {
							Print("ゲームデックス候補--");
						}
						for (i = 0 ; i < ListMax ; i ++) {
							if (main.MyConfig.PRINT) {
								Print(GameTitle[List[i]] + " " + GamePara[List[i]][0] + " " + GamePara[List[i]][1] + " " + GamePara[List[i]][2] + " " + GamePara[List[i]][3]);
							}
							AddTaisyoCorp(GameTitle[List[i]], KaishaName);
						}

						// Categories are filled from 4 down to 0, so the strictest category picks
						// first. Each pass scores the eligible games that have not yet won, sorts
						// them and gives the slot to the top one.
						for (j = 4 ; j >= 0 ; j --) {
							int [] NestList = new int [32];
							int NestMax = 0;
							ListPoint = new int [32];
							for (i = 0 ; i < ListMax ; i ++) {
								if (GameListEnabled[List[i]] == 0) {
									int golds = KumiZyanruNaiyo[ZyanruPoint[GameZyanru[List[i]]]][NaiyoPoint[GameNaiyo[List[i]]]];
									// Category 4 needs parameters of at least 160, 160, 150 and
									// 150 and a KumiZyanruNaiyo value of 1, 2 or 5; the score is
									// para0 + para1.
									if (j == 4
											&& GamePara[List[i]][0] >= 160
											&& GamePara[List[i]][1] >= 160
											&& GamePara[List[i]][2] >= 150
											&& GamePara[List[i]][3] >= 150) {
										if (golds == 1 || golds == 2 || golds == 5) {
											ListPoint[List[i]] = GamePara[List[i]][0] + GamePara[List[i]][1];
											NestList[NestMax ++] = i;
										}
									}
									// Category 3 needs para0 of at least 100 and any one of the
									// other three at 90 or more; the score is para0 + para1.
									if (j == 3 && GamePara[List[i]][0] >= 100) {
										if (GamePara[List[i]][1] >= 90 || GamePara[List[i]][2] >= 90 || GamePara[List[i]][3] >= 90) {
											ListPoint[List[i]] = GamePara[List[i]][0] + GamePara[List[i]][1];
											NestList[NestMax ++] = i;
										}
									}
									// Category 2 is open only once EventCall[23] is above 0, that
									// is from the second ceremony on. The score is the negated
									// sum, so the lowest total ranks first: sums 50 and 30 give
									// -50 and -30, and the game with 30 wins.
									if (EventCall[23] > 0 && j == 2) {
										if (golds == 3 && (GamePara[List[i]][0] <= 25 || GamePara[List[i]][1] <= 25) || golds == 4 && (GamePara[List[i]][0] <= 40 || GamePara[List[i]][1] <= 40 || Rndm(10) == 0)) {
											ListPoint[List[i]] = -(GamePara[List[i]][0] + GamePara[List[i]][1]);
											NestList[NestMax ++] = i;
										}
									}
									// Category 1 needs para1 of at least 30 and para3 of at least
									// 50, and is scored by their sum; category 0 does the same
									// with para0 and para2.
									if (j == 1 && GamePara[List[i]][1] >= 30 && GamePara[List[i]][3] >= 50) {
										ListPoint[List[i]] = GamePara[List[i]][1] + GamePara[List[i]][3];
										NestList[NestMax ++] = i;
									}
									if (j == 0 && GamePara[List[i]][0] >= 30 && GamePara[List[i]][2] >= 50) {
										ListPoint[List[i]] = GamePara[List[i]][0] + GamePara[List[i]][2];
										NestList[NestMax ++] = i;
									}
								}
							}
							// This is an insertion sort of NestList (positions in List) by
							// ListPoint in descending order. Strict > keeps earlier candidates
							// ahead on ties.
							if (NestMax > 0) {
								for (i = 0 ; i < NestMax ; i ++) {
									for (k = i ; k > 0 ; k --) {
										if (ListPoint[List[NestList[k]]] > ListPoint[List[NestList[k - 1]]]) {
											swap = NestList[k - 1];
											NestList[k - 1] = NestList[k];
											NestList[k] = swap;
										}
										else {
											break;
										}
									}
								}

								// The winner is marked in GameListEnabled so later, weaker
								// categories cannot pick it again.
								GameListEnabled[List[NestList[0]]] = 1;
								DexZyusyoGame[j] = List[NestList[0]];
							}
						}

						// Each won category adds its TaisyoSyokin prize to KaiwaNextShikin and
						// records the win in that category's five-entry history.
						for (i = 0 ; i < 5 ; i ++) {
							if (DexZyusyoGame[i] >= 0) {
								KaiwaNextShikin += TaisyoSyokin[i];
								KaiwaNextShikinMode = 0;
								// Entries 0 to 3 move to 1 to 4, the oldest drops off, and slot 0
								// takes the new year; TimeDay 100 is recorded as year 3.
								for (j = 0 ; j < 4 ; j ++) {
									TaisyoZyusyoYear[i][4 - j] = TaisyoZyusyoYear[i][4 - j - 1];
									TaisyoZyusyoName[i][4 - j] = TaisyoZyusyoName[i][4 - j - 1];
								}
								TaisyoZyusyoYear[i][0] = TimeDay / 48 + 1;
								TaisyoZyusyoName[i][0] = GameTitle[DexZyusyoGame[i]];
								TaisyoZyusyoMax[i] ++;
							}
						}

						// The ceremony counter is incremented after the draw, which is what opens
						// category 2 from the next ceremony on.
						EventCall[23] ++;

						temp = TextFile[1830];
						// With no candidates only the closing line is added and no follow-up is
						// queued; otherwise the company name and the candidate count are joined by
						// a tab into one substitution, and KaiwaNextAction 6 follows.
						if (ListMax == 0) {
							temp += TextFile[1831];
						}
						else {
							temp += StringUtil.Replace(TextFile[1832], KaishaName + "\t" + ListMax);
							KaiwaNextAction = 6;
						}

						AddKaiwa(temp, 0);
					}
				}

				// Event 3 resolves a hiring drive. TempUse marks staff already drawn so nobody is
				// picked twice, and TempNum gathers each round's eligible indices.
				if (EventMode[eventIndex] == 3) {
					int [] TempNum		=	new int [SyainMax];
					int [] TempUse		=	new int [SyainMax];
					int    KetteiHitoNum	=	0;
					int    KetteiBoLebel	=	0;

					// BosyuKetteiIndex 0 to 5 sets how many draws happen and the target level
					// KetteiBoLebel. Any other value leaves both at 0, so no draws occur.
					switch (BosyuKetteiIndex){
						case	0:
							KetteiHitoNum	=	2 + Rndm(2);		// 2　又は 3人
							KetteiBoLebel	=	0;
							break;
						case	1:
							KetteiHitoNum	=	4 + Rndm(2);		// 4　又は 5人
							KetteiBoLebel	=	0;
							break;
						case	2:
							KetteiHitoNum	=	4 + Rndm(2);		// 4　又は 5人
							KetteiBoLebel	=	1;
							break;
						case	3:
							KetteiHitoNum	=	5 + Rndm(2);		// 5　又は 6人
							KetteiBoLebel	=	2 + Rndm(2);
							break;
						case	4:
							KetteiHitoNum	=	6 + Rndm(3);		// 6～8人
							KetteiBoLebel	=	3 + Rndm(2);
							break;
						case	5:
							KetteiHitoNum	=	7 + Rndm(3);		// 7～9人
							KetteiBoLebel	=	4 + Rndm(2);
							break;
					}

					KoyoListMax	=	0;

					// Each of KetteiHitoNum rounds rebuilds the eligible list and takes one random
					// member of it; a round with nobody eligible adds no one, so fewer than
					// KetteiHitoNum people can be hired.
					for (j = 0 ; j < KetteiHitoNum ; j ++){

						k = 0;

						// Eligible staff are unused, have SyainEnabled 1 and SyainSyurui 0, and
						// have a SyainBosyuPoint of at most 5.
						for (i = 0 ; i < SyainMax ; i ++) {
							if (TempUse[i] == 0
									&& SyainEnabled[i] == 1
									&& SyainSyurui[i] == 0 ) {
								int match = 0;
								// The point must be the target level or one below it; one above it
								// passes only when Rndm(10) returns 0, re-drawn for each person in
								// each round. For example, with target 2, points 1 and 2 pass, 3
								// passes only on that draw, and 4 never passes.
								if (SyainBosyuPoint[i] <= 5) {
									if (	SyainBosyuPoint[i] <= KetteiBoLebel
											&&	SyainBosyuPoint[i] >= KetteiBoLebel - 1
										||	SyainBosyuPoint[i] == KetteiBoLebel + 1
											&& Rndm(10) == 0 ) {
										// KaishaOffice then caps the point: office 0 allows up to
										// 1, office 1 up to 3, office 2 up to 5. Any other office
										// value admits nobody.
										if (KaishaOffice == 0 && SyainBosyuPoint[i] <= 1
											|| KaishaOffice == 1 && SyainBosyuPoint[i] <= 3
											|| KaishaOffice == 2 && SyainBosyuPoint[i] <= 5) {
											match = 1;
										}
									}
								}

								if( match == 1) {
									TempNum[k ++] = i;
						    	}
							}
						}

						// A random index into TempNum picks the hire, which is appended to
						// KoyoList and marked used.
						if (k > 0) {
							int pick = TempNum [Rndm(k)];
							KoyoList[KoyoListMax ++] = pick;
							TempUse[pick] = 1;
						}
					}

					// Special staff at SyainPointIndex 90 to 94 are appended on top of the draws
					// when their EventCall flag equals 2, BosyuKetteiIndex reaches that person's
					// threshold, and the person is enabled.
					if (EventCall[70] == 2 && BosyuKetteiIndex >= 3
						&& SyainEnabled[SyainPointIndex[90]] == 1){
					  	KoyoList[KoyoListMax ++] = SyainPointIndex[90];
					}
					if (EventCall[71] == 2 && BosyuKetteiIndex >= 4
						&& SyainEnabled[SyainPointIndex[91]] == 1){
					  	KoyoList[KoyoListMax ++] = SyainPointIndex[91];
					}
					if (EventCall[72] == 2 && BosyuKetteiIndex >= 5
						&& SyainEnabled[SyainPointIndex[92]] == 1){
					  	KoyoList[KoyoListMax ++] = SyainPointIndex[92];
					}
					if (EventCall[73] == 2 && BosyuKetteiIndex >= 5
						&& SyainEnabled[SyainPointIndex[93]] == 1){
					  	KoyoList[KoyoListMax ++] = SyainPointIndex[93];
					}
					if (EventCall[74] == 2 && BosyuKetteiIndex >= 5
						&& SyainEnabled[SyainPointIndex[94]] == 1){
					  	KoyoList[KoyoListMax ++] = SyainPointIndex[94];
					}

					// j is reused as the AddKaiwa mode: 19 opens the results page (FormPageNow 2,
					// with the status and scroll fields reset) when someone was hired, and 0 when
					// nobody was.
					j = 0;
					if (KoyoListMax > 0) {
						StatusX = 0;
						StatusY = 0;
						FormY = 0;
						FormPageNow = 2;
						j = 19;
					}
					else {
						j = 0;
					}

					temp = StringUtil.Replace(TextFile[1441], BosyuName[BosyuKetteiIndex]);
					if (KoyoListMax == 0) {
						temp += TextFile[1442];
					}
					else {
						temp += StringUtil.Replace(TextFile[1443], JString.ValueOf(KoyoListMax));
						// HelpTalk[16] works as a seen-once flag for the extra explanation
						// TextFile[1444].
						if (HelpTalk[16] == 0) {
							HelpTalk[16] = 1;
							temp += TextFile[1444];
						}
					}

					AddKaiwa(temp, j);
				}

				// Event 4 selects order EventSuzi as ZyuchuIndex and queues follow-up action 9.
				if (EventMode[eventIndex] == 4) {
					ZyuchuIndex = EventSuzi;

					temp = StringUtil.Replace(TextFile[2139], AnkenName[ZyuchuAnken[ZyuchuIndex]]);
					AddKaiwa(temp, 0);
					KaiwaNextAction = 9;
				}

				// Event 5 sets up an offer from the staff member behind human EventSuzi.
				// ChosenMode is the parameter the offer targets.
				if (EventMode[eventIndex] == 5) {
					SyainIndex = HumanSyain[EventSuzi];
					ChosenBomb = 0;
					// In order mode 5 only parameters still below the order's ZyuchuPara target
					// can be picked; if none are below it, ChosenMode keeps its earlier value.
					if (KikakuMode == 5) {
						j = 0;
						int [] list = new int [4];
						for (i = 0 ; i < 4 ; i ++) {
							if (ZyuchuPara[KikakuZyuchu][i] - KikakuPara[i] > 0) {
								list[j ++] = i;
							}
						}
						if (j > 0) {
							ChosenMode = list[Rndm(j)];
						}
					}
					else if (KikakuMode == 7 || KikakuMode == 8) {
						// Modes 7 and 8 choose the same way among parameters still below
						// KikakuNewHardPara.
						j = 0;
						int [] list = new int [4];
						for (i = 0 ; i < 4 ; i ++) {
							if (KikakuNewHardPara[i] - KikakuPara[i] > 0) {
								list[j ++] = i;
							}
						}
						ChosenMode = list[Rndm(j)];
					}
					else {
						// Any other KikakuMode picks from all four parameters.
						ChosenMode = Rndm(4);
					}

					ChosenData = 20;

					// The fee is Shikin / 20 rounded down to a multiple of 10 and clamped to the
					// range 500 to 8000. For example, 37123 gives 1856, then 1850; 5000 gives 250,
					// which is raised to 500; 200000 gives 10000, which is capped at 8000.
					ChosenHiyou = Shikin / 20 / 10 * 10;
					if (ChosenHiyou < 500) {
						ChosenHiyou = 500;
					}
					if (ChosenHiyou > 8000) {
						ChosenHiyou = 8000;
					}

					if (KikakuMode == 5) {
						temp = StringUtil.Replace(TextFile[2136], AnkenName[ZyuchuAnken[KikakuZyuchu]] + "\t" + ParaName[ChosenMode]);
					}
					else if (KikakuMode == 7 || KikakuMode == 8) {
						temp = StringUtil.Replace(TextFile[2137], ParaName[ChosenMode]);
					}
					else {
						temp = StringUtil.Replace(TextFile[2138], ParaName[ChosenMode]);
					}

					// This AddKaiwa overload also takes the speaker's name, face and body
					// graphics, so the line is shown as spoken by that staff member.
					AddKaiwa(temp, 0, 1, 14, 4, SyainName[SyainIndex], SyainFaceG[SyainIndex], SyainBodyG[SyainIndex]);
					KaiwaNextAction = 11;
				}

				// Event 7 opens the shop with three purchases allowed and page 1 shown.
				if (EventMode[eventIndex] == 7) {
					ItemKounyuMax = 3;
					ListMax = 0;
					for (j = 0 ; j < ItemMax ; j ++) {
						// Listed items are those with ItemHeruka 0 that are not yet owned, plus
						// every item with ItemHeruka 1 whether owned or not.
						if ((ItemHeruka[j] == 0 && ItemHave[j] == 0) || ItemHeruka[j] == 1) {
							List[ListMax ++] = j;
						}
					}
					KaiwaHumanSetIndex = 0;
					if (HelpTalk[1] == 0) {
						HelpTalk[1] = 1;
						temp = TextFile[1380];
					}
					else {
						temp = TextFile[1386];
					}
					AddKaiwa(temp, 40, 1, 14, 4, KaiwaHumanSetName[KaiwaHumanSetIndex], KaiwaHumanSetFaceG[KaiwaHumanSetIndex], KaiwaHumanSetBodyG[KaiwaHumanSetIndex]);

					StatusX = 0;
					FormPageNow = 1;
				}

				// Event 8 resets GameDexHuman and StatusY, switches the event graphic, and shows
				// the full intro text only the first time, tracked by HelpTalk[2].
				if (EventMode[eventIndex] == 8) {
					GameDexHuman = 0;
					StatusY = 0;
					EventGChange(4, 4);

					if (HelpTalk[2] == 0) {
						HelpTalk[2] = 1;
						temp = TextFile[1381];
					}
					else {
						temp = TextFile[1382];
					}

					AddKaiwa(temp, 44);
				}

				// Event 9 fills a crowd of EventSuzi figures, each with a random HumanDexTime and
				// the look of staff SyainPointIndex[1 + Rndm(50)].
				if (EventMode[eventIndex] == 9) {
					HumanDexMax = EventSuzi;
					for (j = 0 ; j < HumanDexMax ; j ++) {
						HumanDexTime[j] = Rndm(12);
						int n = 1 + Rndm(50);
						// Positions 10 and 9 always use the looks of staff 94 and 93; n is still
						// drawn for them but not used.
						if (j == 10) {
							HumanDexFaceG[j] = SyainFaceG[SyainPointIndex[94]];
							HumanDexBodyG[j] = SyainBodyG[SyainPointIndex[94]];
						} else if (j == 9) {
							HumanDexFaceG[j] = SyainFaceG[SyainPointIndex[93]];
							HumanDexBodyG[j] = SyainBodyG[SyainPointIndex[93]];
						} else {
							HumanDexFaceG[j] = SyainFaceG[SyainPointIndex[n]];
							HumanDexBodyG[j] = SyainBodyG[SyainPointIndex[n]];
						}
					}
					// At 12 or more figures every one is redrawn with staff 94's look and the
					// count is cut to 11.
					if(HumanDexMax>=12){
						for (j = 0 ; j < HumanDexMax ; j ++) {
							HumanDexFaceG[j] = SyainFaceG[SyainPointIndex[94]];
							HumanDexBodyG[j] = SyainBodyG[SyainPointIndex[94]];
						}
						HumanDexMax = 11;
					}

					AddKaiwa(StringUtil.Replace(TextFile[1504], ParaName[EventSuzi2]), 0, 0, 15, 3);
					SoundPlay(1, 1);
					EventGChange(4, 3);

					KaiwaPage = 1;
					ModeForm = 37;
				}

				// Event 10 queues a fixed line with follow-up action 17.
				if (EventMode[eventIndex] == 10) {
					AddKaiwa(TextFile[1847], 0);
					KaiwaNextAction = 17;
				}

				// Event 11 reports sales entry EventSuzi: the game's title and its first weekly
				// sales figure, then a line chosen by chart rank.
				if (EventMode[eventIndex] == 11) {
					GameIndex = HanbaiGame[EventSuzi];
					temp = GameTitle[GameIndex] + TextFile[2134] + UNI("", HanbaiWeekly[EventSuzi][0]) + TextFile[2135];
					// Ranks 1, 2 and 3 have their own lines; then the bands up to 10, 11–15,
					// 16–20, 21–25 and 26–30 insert the rank, and anything above 30 gets
					// TextFile[1408]. For example, rank 12 uses TextFile[1404]. Ranks of 0 or
					// below fall into the up-to-10 band.
					if (HanbaiChart[EventSuzi][0] == 1) {
						temp += TextFile[1400];
					}
					else if (HanbaiChart[EventSuzi][0] == 2) {
						temp += TextFile[1401];
					}
					else if (HanbaiChart[EventSuzi][0] == 3) {
						temp += TextFile[1402];
					}
					else if (HanbaiChart[EventSuzi][0] <= 10) {
						temp += StringUtil.Replace(TextFile[1403], JString.ValueOf(HanbaiChart[EventSuzi][0]));
					}
					else if (HanbaiChart[EventSuzi][0] <= 15) {
						temp += StringUtil.Replace(TextFile[1404], JString.ValueOf(HanbaiChart[EventSuzi][0]));
					}
					else if (HanbaiChart[EventSuzi][0] <= 20) {
						temp += StringUtil.Replace(TextFile[1405], JString.ValueOf(HanbaiChart[EventSuzi][0]));
					}
					else if (HanbaiChart[EventSuzi][0] <= 25) {
						temp += StringUtil.Replace(TextFile[1406], JString.ValueOf(HanbaiChart[EventSuzi][0]));
					}
					else if (HanbaiChart[EventSuzi][0] <= 30) {
						temp += StringUtil.Replace(TextFile[1407], JString.ValueOf(HanbaiChart[EventSuzi][0]));
					}
					else {
						temp += TextFile[1408];
					}

					AddKaiwa(temp, 0);
					KaiwaNextAction = 18;
				}

				// Events 12 and 13 set InfoLock, add an extra line when no game has been released
				// yet (GameMax 0), and queue follow-up actions 21 and 22.
				if (EventMode[eventIndex] == 12) {
					InfoLock = 1;
					temp = TextFile[1325];

					if (GameMax == 0) {
						temp += TextFile[1327];
					}
					AddKaiwa(temp, 0);
					KaiwaNextAction = 21;
				}

				if (EventMode[eventIndex] == 13) {
					InfoLock = 1;
					temp = TextFile[1326];

					if (GameMax == 0) {
						temp += TextFile[1328];
					}
					AddKaiwa(temp, 0);
					KaiwaNextAction = 22;
				}

				// Event 14 picks a message by EventSuzi; values not listed leave temp empty.
				if (EventMode[eventIndex] == 14) {
					temp = "";

					// EventSuzi 0 restores the best values from the Kiroku records, which event 30
					// saves. Each current value is only ever raised to the record, never lowered.
					if(EventSuzi==0){
						EventGChange(0,KaishaOffice);
						EventGChange(1, DDFloor+3);
				   		if(HoukouPointMax<KirokuHoukouPoint){
				   			HoukouPointMax=KirokuHoukouPoint;
				   		}
						for(j=0;j<ZyanruMax;j++){
							if(ZyanruLevel[j]<KirokuZyanruLevel[j]){
								ZyanruLevel[j]=KirokuZyanruLevel[j];
							}
						}
						for(j=0;j<NaiyoMax;j++){
							if(NaiyoLevel[j]<KirokuNaiyoLevel[j]){
								NaiyoLevel[j]=KirokuNaiyoLevel[j];
							}
						}

				   		temp=StringUtil.Replace(TextFile[1329],KaishaName);
						if(main.MyConfig.TRIAL_VERSION){
							temp+=TextFile[1525];
						}

					}else if(EventSuzi==4){
						temp=StringUtil.Replace(TextFile[1502],JString.ValueOf(GameMax));

					}else if(EventSuzi==9){
						temp=TextFile[1480];

					}else if(EventSuzi==11){
						temp=TextFile[2132];

					}else if(EventSuzi==13){
						temp=TextFile[2133];

					}else if(EventSuzi==15){
						temp=TextFile[1500];
					}

					AddKaiwa(temp, 0);
				}

				// Event 15 plays a sound, presets some ZinkoHenka cells by EventSuzi and shows
				// TextFile[1500 + EventSuzi]. Cells a case does not list keep the values they
				// already had.
				if (EventMode[eventIndex] == 15) {
					SoundPlay(1, 1);
					temp = "";
					j = 0;

					// ZinkoHenka is addressed as [group][column]: groups 0 to 4 and columns 0 and
					// 1, matching the [i % 5][i / 5] loops elsewhere.
					temp = TextFile[1500 + EventSuzi];
					if(EventSuzi ==1 ){
						temp = TextFile[1501];

						ZinkoHenka[0][0]=5;
						ZinkoHenka[0][1]=5;
						ZinkoHenka[1][0]=5;
						ZinkoHenka[1][1]=5;
						ZinkoHenka[2][0]=5;
						ZinkoHenka[2][1]=5;
						ZinkoHenka[3][0]=5;
						ZinkoHenka[3][1]=5;
						ZinkoHenka[4][0]=5;
						ZinkoHenka[4][1]=5;

					}else if(EventSuzi ==15){
						// EventSuzi 16 and 30 below write identical values.
						ZinkoHenka[0][0]=10;
						ZinkoHenka[0][1]=9;
						ZinkoHenka[1][0]=25;
						ZinkoHenka[1][1]=23;
						ZinkoHenka[2][0]=8;
						ZinkoHenka[2][1]=6;

					}else if(EventSuzi ==16){
						ZinkoHenka[2][0]=8;
						ZinkoHenka[2][1]=7;
						ZinkoHenka[3][0]=27;
						ZinkoHenka[3][1]=21;
						ZinkoHenka[4][0]=10;
						ZinkoHenka[4][1]=8;
					}else if(EventSuzi ==30){
						ZinkoHenka[2][0]=8;
						ZinkoHenka[2][1]=7;
						ZinkoHenka[3][0]=27;
						ZinkoHenka[3][1]=21;
						ZinkoHenka[4][0]=10;
						ZinkoHenka[4][1]=8;

					}else if(EventSuzi ==31){
						ZinkoHenka[0][0]=5;
						ZinkoHenka[0][1]=9;
						ZinkoHenka[1][0]=3;
						ZinkoHenka[1][1]=15;
						ZinkoHenka[2][0]=7;
						ZinkoHenka[2][1]=7;
						ZinkoHenka[3][0]=0;
						ZinkoHenka[3][1]=3;
						ZinkoHenka[4][0]=2;
						ZinkoHenka[4][1]=0;
					}else if(EventSuzi ==32){
						ZinkoHenka[0][0]=2;
						ZinkoHenka[0][1]=1;
						ZinkoHenka[1][0]=6;
						ZinkoHenka[1][1]=4;
						ZinkoHenka[2][0]=8;
						ZinkoHenka[2][1]=8;
						ZinkoHenka[3][0]=8;
						ZinkoHenka[3][1]=13;
						ZinkoHenka[4][0]=3;
						ZinkoHenka[4][1]=2;
					}else if(EventSuzi ==33){
						ZinkoHenka[0][0]=0;
						ZinkoHenka[0][1]=0;
						ZinkoHenka[1][0]=9;
						ZinkoHenka[1][1]=7;
						ZinkoHenka[2][0]=12;
						ZinkoHenka[2][1]=11;
						ZinkoHenka[3][0]=3;
						ZinkoHenka[3][1]=2;
						ZinkoHenka[4][0]=1;
						ZinkoHenka[4][1]=0;
					}else if(EventSuzi ==34){
						ZinkoHenka[0][0]=0;
						ZinkoHenka[0][1]=0;
						ZinkoHenka[1][0]=2;
						ZinkoHenka[1][1]=3;
						ZinkoHenka[2][0]=12;
						ZinkoHenka[2][1]=1;
						ZinkoHenka[3][0]=20;
						ZinkoHenka[3][1]=8;
						ZinkoHenka[4][0]=3;
						ZinkoHenka[4][1]=0;
					}

					AddKaiwa(temp, 0,0,14,3);
					EventGraphic = 0;
					EventGChange(4, EventGraphic);
					EventModoriForm = 0;
					ModeForm = 25;

				}

				// Event 16 is a setback event: it plays sound (1, 2), and with EventSuzi 0 it sets
				// EventActionMode 6.
				if (EventMode[eventIndex] == 16) {
					SoundPlay(1, 2);
					if(EventSuzi == 0){
	 					// Only an active plan (KikakuSigotoNow above 0) in mode 0 or 1 loses
	 					// progress; every other case just shows TextFile[1384].
	 					if (KikakuSigotoNow > 0) {
							if (KikakuMode == 0 || KikakuMode == 1) {
								for (j = 0 ; j < 4 ; j ++) {
									// Each of the four values is scaled by (70 - Rndm(20)) / 100.
									// For example, 100 with a draw of 5 becomes 65.
									KikakuPara[j] = KikakuPara[j] * (70 - Rndm(20)) / 100;
								}
								AddKaiwa(TextFile[1383], 0,0,14,3);
							}
							else {
								AddKaiwa(TextFile[1384], 0,0,14,3);
							}
						}
						else {
							AddKaiwa(TextFile[1384], 0,0,14,3);
						}
						EventActionMode = 6;
					}

					EventGraphic = 1;
					EventGChange(4, EventGraphic);
					EventModoriForm = 0;
					ModeForm = 25;
				}

				// Event 17 announces a sales milestone for game EventSuzi.
				if (EventMode[eventIndex] == 17) {
					SoundPlay(1, 1);
					GameIndex = EventSuzi;
					j = 0;

					// EventSuzi2 4 to 11 maps to the figure 10, 25, 50, 100, 200, 500, 1000 or
					// 2000; any other value shows 0.
					if (EventSuzi2 == 4) {
						j = 10;
					}
					else if (EventSuzi2 == 5) {
						j = 25;
					}
					else if (EventSuzi2 == 6) {
						j = 50;
					}
					else if (EventSuzi2 == 7) {
						j = 100;
					}
					else if (EventSuzi2 == 8) {
						j = 200;
					}
					else if (EventSuzi2 == 9) {
						j = 500;
					}
					else if (EventSuzi2 == 10) {
						j = 1000;
					}
					else if (EventSuzi2 == 11) {
						j = 2000;
					}

					AddKaiwa(StringUtil.Replace(TextFile[2131], GameTitle[GameIndex] + "\t" + j), 0,0,14,3);

					EventGraphic = 0;
					EventGChange(4, EventGraphic);
					EventModoriForm = 0;
					ModeForm = 25;
				}

				// Event 18 hits game EventSuzi2, with two severities chosen by EventSuzi.
				if (EventMode[eventIndex] == 18) {
					GameIndex = EventSuzi2;
					SoundPlay(1, 2);
					// The milder case costs 5 KaishaNinki and sets all ten ZinkoHenka cells to
					// -(12 + Rndm(3)).
					if (EventSuzi == 0) {
						AddKaiwa(StringUtil.Replace(TextFile[2129], GameTitle[GameIndex]), 0,0, 14, 3);
						KaishaNinki -= 5;
						for (j = 0 ; j < 10 ; j ++) {
							ZinkoHenka[j % 5][j / 5] = -(12 + Rndm(3));
						}
					}
					else {
						AddKaiwa(StringUtil.Replace(TextFile[2130], GameTitle[GameIndex]), 0,0, 14, 3);
						KaishaNinki -= 8;
						AddMessage(StringUtil.Replace(TextFile[82], GameTitle[GameIndex]));
						GameEnabled[GameIndex] = 3;
						// The severe case costs 8 KaishaNinki, sets the game's GameEnabled to 3
						// and charges 12% of its GameSyukka as money: 50000 gives -6000. The cells
						// are set to -(15 + Rndm(5)).
						EventNextShikin = -(GameSyukka[GameIndex] * 1200 / 10000);
						EventNextShikinMode = 0;
						for(int n = 0 ; n < 10 ; n++){
							ZinkoHenka[n % 5][n / 5]=-(15+Rndm(5));
						}
					}
					EventGraphic = 1;
					EventGChange(4, EventGraphic);
					EventModoriForm = 0;
					ModeForm = 25;
				}

				// Event 19 boosts game EventSuzi2; EventSuzi 0 to 4 is the tier, and any other
				// value leaves every gain at 0 and the text empty.
				if (EventMode[eventIndex] == 19) {
					GameIndex = EventSuzi2;
					j = 0;
					int ninkiLongUp = 0;
					int kaishaNinkiUp = 0;
					int kaishaNinkiCap = 0;
					temp = "";
					EventGraphic = 0;

					SoundPlay(1, 1);

					// AddHanbaiSendenNinki receives the game's sales entry and 10 before the tier
					// is read.
					AddHanbaiSendenNinki(GameHanbai[GameIndex], 10);
					int zinkoCap = 0;
					// Each tier sets the cell gain j, the HanbaiNinkiLong increase, zinkoCap
					// (cells at or above it get no gain) and KaishaNinki's gain and cap. Higher
					// tiers raise most of these.
					if (EventSuzi == 0) {
						temp = StringUtil.Replace(TextFile[2124], GameTitle[GameIndex]);
						j = 5;
						ninkiLongUp = 3;
						zinkoCap = 40;

						kaishaNinkiUp = 4;
						kaishaNinkiCap = 30;
					}
					else if (EventSuzi == 1) {
						temp = StringUtil.Replace(TextFile[2125], GameTitle[GameIndex]);
						j = 8;
						ninkiLongUp = 6;
						zinkoCap = 60;

						kaishaNinkiUp = 6;
						kaishaNinkiCap = 30;
					}
					else if (EventSuzi == 2) {
						temp = StringUtil.Replace(TextFile[2126], GameTitle[GameIndex]);
						j = 10;
						ninkiLongUp = 9;
						zinkoCap = 90;

						kaishaNinkiUp = 6;
						kaishaNinkiCap = 40;
					}
					else if (EventSuzi == 3) {
						temp = StringUtil.Replace(TextFile[2127], GameTitle[GameIndex]);
						j = 15;
						ninkiLongUp = 15;
						zinkoCap = 140;

						kaishaNinkiUp = 6;
						kaishaNinkiCap = 50;
					}
					else if (EventSuzi == 4) {
						temp = StringUtil.Replace(TextFile[2128], GameTitle[GameIndex]);
						j = 17;
						ninkiLongUp = 20;
						zinkoCap = 200;
						kaishaNinkiUp = 6;
						kaishaNinkiCap = 60;
					}

					// A cell whose current GameZinko is below zinkoCap is set to j + Rndm(4);
					// other cells are left as they were.
					for (i = 0 ; i < 10 ; i ++) {
						if (zinkoCap > GameZinko[i % 5][i / 5]) {
							ZinkoHenka[i % 5][i / 5] = j + Rndm(4);
						}
					}

					if (main.MyConfig.PRINT) {
						Print("HanbaiNinkiLong が " + HanbaiNinkiLong[GameHanbai[GameIndex]] + "から " + ninkiLongUp + "アップ");
					}
					HanbaiNinkiLong[GameHanbai[GameIndex]] += ninkiLongUp;



					// The cap is checked before adding, so KaishaNinki can end above it: at tier
					// 1, 28 becomes 34.
					if (KaishaNinki < kaishaNinkiCap) {
						KaishaNinki += kaishaNinkiUp;
					}

					AddKaiwa(temp, 0,0, 14, 3);

					EventGChange(4, EventGraphic);
					EventModoriForm = 0;
					ModeForm = 25;
				}

				// Event 20 totals the salaries of every assigned ZisyaSyain entry except index 0,
				// for the payday line.
				if (EventMode[eventIndex] == 20) {
					j = 0;
					// The total is used only by the else branch, which formats it with YEN and
					// queues action 24.
					for (i = 1 ; i < KaishaZisyaMax ; i ++) {
						if (ZisyaSyain[i] >= 0) {
							j += SyainKyuryo[ZisyaSyain[i]];
						}
					}

					// HelpTalk[7] state 0 moves to 1 and state 2 moves to 3, each with a one-time
					// explanation; states 1, 3 and others get the normal salary line.
					if (HelpTalk[7] == 0) {
						HelpTalk[7] = 1;
						temp = TextFile[1330];
					}
					else if (HelpTalk[7] == 2) {
						HelpTalk[7] = 3;
						temp = TextFile[1331];
					}
					else {
						temp = StringUtil.Replace(TextFile[1907], YEN("万円", j));
						KaiwaNextAction = 24;
					}

					AddKaiwa(temp, 0);
				}

				// Event 21 is a news item chosen by EventSuzi. CommonCode(2, 0, 0) runs first, and
				// each case sets NewsTitle, the text and optionally some ZinkoHenka cells.
				if (EventMode[eventIndex] == 21) {
					CommonCode(2,0,0);
					temp = "";

				   	// zinkoCap 0 means no cap in the pass after the cases; otherwise cells whose
				   	// GameZinko is above the cap are zeroed there.
				   	int  zinkoCap=0;

					if (EventSuzi == 0) {
						NewsTitle = TextFile[2199];
						temp = TextFile[1476];

					} else if (EventSuzi == 1) {
						ZinkoHenka[0][0]=8;
						ZinkoHenka[0][1]=2;
						ZinkoHenka[1][0]=10;
						ZinkoHenka[1][1]=6;
						ZinkoHenka[2][0]=15;
						ZinkoHenka[2][1]=2;
						NewsTitle = TextFile[2200];
						temp = StringUtil.Replace(TextFile[2198], KaishaName + "\t" + SyainName[EventSuzi2]);

					} else if (EventSuzi == 2) {
						NewsTitle = TextFile[2201];
						temp = StringUtil.Replace(TextFile[2202], HardName[EventSuzi2]);

					} else if (EventSuzi == 3) {
						ZinkoHenka[0][0]=5;
						ZinkoHenka[0][1]=2;
						ZinkoHenka[1][0]=5;
						ZinkoHenka[1][1]=3;
						ZinkoHenka[2][0]=4;
						ZinkoHenka[2][1]=4;
						NewsTitle = TextFile[2203];
						temp = StringUtil.Replace(TextFile[2204], GameTitle[EventSuzi2] + "\t" + ZyanruName[GameZyanru[EventSuzi2]]);

					} else if (EventSuzi == 4) {
						ZinkoHenka[0][0]=10;
						ZinkoHenka[0][1]=7;
						ZinkoHenka[1][0]=8;
						ZinkoHenka[1][1]=5;
						ZinkoHenka[2][0]=7;
						ZinkoHenka[2][1]=3;
						NewsTitle = TextFile[2207];
						temp = StringUtil.Replace(TextFile[2208], GameTitle[EventSuzi2] + "\t" + KaishaName + "\t" + ZyanruName[GameZyanru[EventSuzi2]]);

					} else if (EventSuzi == 5) {
						NewsTitle = TextFile[2212];
						temp = StringUtil.Replace(TextFile[2213], KaishaName);

					} else if (EventSuzi == 6) {
						ZinkoHenka[0][0]=5;
						ZinkoHenka[0][1]=5;
						ZinkoHenka[1][0]=4;
						ZinkoHenka[1][1]=4;
						ZinkoHenka[2][0]=3;
						ZinkoHenka[2][1]=3;
						ZinkoHenka[3][0]=2;
						ZinkoHenka[3][1]=2;
						ZinkoHenka[4][0]=1;
						ZinkoHenka[4][1]=1;
						NewsTitle = TextFile[2215];
						temp = StringUtil.Replace(TextFile[2216], KaishaName + "\t" + SyainName[EventSuzi2]);

					} else if (EventSuzi == 7) {
						ZinkoHenka[0][0]=7;
						ZinkoHenka[0][1]=7;
						ZinkoHenka[1][0]=6;
						ZinkoHenka[1][1]=6;
						ZinkoHenka[2][0]=5;
						ZinkoHenka[2][1]=5;
						ZinkoHenka[3][0]=4;
						ZinkoHenka[3][1]=4;
						ZinkoHenka[4][0]=2;
						ZinkoHenka[4][1]=2;
						NewsTitle = TextFile[2219];
						temp = StringUtil.Replace(TextFile[2220], KaishaName);

					} else if (EventSuzi == 8) {
						NewsTitle = TextFile[2222];
						temp = TextFile[2223];

					} else if (EventSuzi == 9) {
						ZinkoHenka[0][0]=8;
						ZinkoHenka[0][1]=7;
						ZinkoHenka[1][0]=8;
						ZinkoHenka[1][1]=7;
						ZinkoHenka[2][0]=8;
						ZinkoHenka[2][1]=7;
						ZinkoHenka[3][0]=8;
						ZinkoHenka[3][1]=7;
						ZinkoHenka[4][0]=8;
						ZinkoHenka[4][1]=7;
						zinkoCap=250;
						NewsTitle = TextFile[2224];
						temp = StringUtil.Replace(TextFile[2225], KaishaName + "\t" + TextFile[1350 + EventSuzi2 - 1]);

					} else if (EventSuzi == 10) {
						ZinkoHenka[0][0]=12;
						ZinkoHenka[0][1]=10;
						ZinkoHenka[1][0]=12;
						ZinkoHenka[1][1]=10;
						ZinkoHenka[2][0]=12;
						ZinkoHenka[2][1]=10;
						ZinkoHenka[3][0]=12;
						ZinkoHenka[3][1]=10;
						ZinkoHenka[4][0]=12;
						ZinkoHenka[4][1]=10;
						zinkoCap=500;
						NewsTitle = TextFile[2228];
						temp = StringUtil.Replace(TextFile[2229], KaishaName);

					} else if (EventSuzi == 11) {
						NewsTitle = TextFile[2233];
						temp = TextFile[2234];

					} else if (EventSuzi == 12) {
						NewsTitle = TextFile[2235];
						temp = TextFile[2236];

					} else if (EventSuzi == 13) {
						NewsTitle = TextFile[2237];
						temp = TextFile[2238];

					} else if (EventSuzi == 14) {
						NewsTitle = TextFile[2239];
						temp = TextFile[2240];

					} else if (EventSuzi == 15) {
						NewsTitle = TextFile[2241];
						temp = TextFile[2242];

					} else if (EventSuzi == 18) {
						NewsTitle = TextFile[1909];
						temp = StringUtil.Replace(TextFile[1910], KaishaName);

					} else if (EventSuzi == 19) {
						NewsTitle = TextFile[1497];
						temp = TextFile[1498];

					} else if (EventSuzi == 40) {
						// Case 40 names GameTitle[List[0]], so it depends on whatever List holds
						// when it runs.
						ZinkoHenka[1][0]=10;
						NewsTitle = TextFile[2243];
						temp = StringUtil.Replace(TextFile[2244], KaishaName + "\t" + GameTitle[List[0]]);

					} else if (EventSuzi == 41) {
						ZinkoHenka[2][1]=10;
						ZinkoHenka[4][1]=5;
						NewsTitle = TextFile[2246];
						temp = TextFile[2247];

					} else if (EventSuzi == 42) {
						ZinkoHenka[3][0]=10;
						ZinkoHenka[3][1]=2;
						NewsTitle = TextFile[2248];
						temp = TextFile[2249];

					} else if (EventSuzi == 43) {
						ZinkoHenka[4][0]=10;
						NewsTitle = TextFile[2250];
						temp = TextFile[2251];

					} else if (EventSuzi == 44) {
						ZinkoHenka[3][0]=10;
						NewsTitle = TextFile[2252];
						temp = StringUtil.Replace(TextFile[2253], NaiyoName[GameNaiyo[EventSuzi2]]);

					} else if (EventSuzi == 45) {
						// Case 45 builds a reaction to the most recent game, GameDayListGame[0].
						// gen picks the ZinkoHenka group and sex picks the column, change builds
						// up the effect, and spread pushes it into neighbouring cells.
						int golds;
						int gen = 0;
						int sex = 0;
						int change = 0;
						int spread = 0;
						int bestPara = 0;
						int worstPara = 0;

						golds = KumiZyanruNaiyo[ZyanruPoint[GameZyanru[GameDayListGame[0]]]][NaiyoPoint[GameNaiyo[GameDayListGame[0]]]];

						if(main.MyConfig.PRINT) {
							Print("最近出したゲーム " + GameTitle[GameDayListGame[0]]);
							for (int r = 0; r < 4; r++){
								Print(ParaName[r] + " " + GamePara[GameDayListGame[0]][r]);
							}
						}
						// <= and >= let later indices take ties, so {50, 80, 80, 20} gives
						// bestPara 2 and worstPara 3.
						for (int r = 0; r < 4; r++){
							if (GamePara[GameDayListGame[0]][bestPara] <= GamePara[GameDayListGame[0]][r]){
								bestPara = r;
							}
							if (GamePara[GameDayListGame[0]][worstPara] >= GamePara[GameDayListGame[0]][r]){
								worstPara = r;
							}
						}
						NewsTitle = "";
						// Draws under 25, 50, 70 and 90 choose gen 0 to 3 and the rest choose gen
						// 4, each with its own headline; groups 2 and below have one extra text
						// choice in the sex 0 branch.
						j = Rndm(100);
						if (j < 25) {
							NewsTitle = TextFile[1492];
							gen = 0;
						}
						else if (j < 50) {
							NewsTitle = TextFile[1493];
							gen = 1;
						}
						else if (j < 70) {
							NewsTitle = TextFile[1494];
							gen = 2;
						}
						else if (j < 90) {
							NewsTitle = TextFile[1495];
							gen = 3;
						}
						else {
							NewsTitle = TextFile[1496];
							gen = 4;
						}
						if (Rndm(2) == 0) {
							if (gen <= 2) {
								if (Rndm(2) == 0) {
									temp = StringUtil.Replace(TextFile[1490], KaishaName);
								}
								else {
									temp = StringUtil.Replace(TextFile[1488], KaishaName);
								}
							}
							else {
								temp = StringUtil.Replace(TextFile[1486], KaishaName);
							}
							sex = 0;
						}
						else {
							if (Rndm(2) == 0) {
								temp = StringUtil.Replace(TextFile[1484], KaishaName);
							}
							else {
								temp = StringUtil.Replace(TextFile[1482], KaishaName);
							}
							sex = 1;
						}

						// A second draw below 43 or 86 picks one of three lines naming the game.
						j = Rndm(100);
						if (j < 43) {
							temp += StringUtil.Replace(TextFile[1468], GameTitle[GameDayListGame[0]]);
						}
						else if (j < 86) {
							temp += StringUtil.Replace(TextFile[1466], GameTitle[GameDayListGame[0]]);
						}
						else {
							temp += StringUtil.Replace(TextFile[1464], GameTitle[GameDayListGame[0]]);
						}

						// The cap defaults to 600; the neutral-or-good branch below lowers it to
						// 500, and to 999 when the best-parameter line is added.
						zinkoCap=600;
						// For value 3 (25 draw) or value 4 (40 draw), the pair is either praised
						// as a fresh mix (+15, spread), with a 20 draw and only when this is not
						// the best game, or panned: -15, -8 or a possible -3.
						if (golds == 3 && Rndm(100) < 25 || golds == 4 && Rndm(100) < 40) {
							if (Rndm(100) < 20 && GameDayListGame[0] != GameBestListGame[0]) {
								spread = 1;
								change+=15;
								temp += StringUtil.Replace(TextFile[1878], ZyanruName[GameZyanru[GameDayListGame[0]]] + "\t" + NaiyoName[GameNaiyo[GameDayListGame[0]]]);
								temp += TextFile[1877];
							}
							else {
								temp += StringUtil.Replace(TextFile[1879], ZyanruName[GameZyanru[GameDayListGame[0]]] + "\t" + NaiyoName[GameNaiyo[GameDayListGame[0]]]);
								if (golds == 4 && Rndm(100) <= 30) {
									if (Rndm(100) <= 20) {
										temp += TextFile[1876];
										change-=15;
									}
									else {
										temp += TextFile[1875];
										spread = 1;
										change-=15;
									}
								}
								else if (GamePara[GameDayListGame[0]][0] >= 50) {
									temp += TextFile[1874];
									change-=8;
								}
								else {
									temp += TextFile[1873];
									spread = 1;
									if (Rndm(2) == 0) {
										change-=3;
									}
								}
							}
						}
						else if (Rndm(100) < 25 && golds != 2 && GameDayListGame[0] != GameBestListGame[0]) {
							// When not panned, a 25 draw (skipped for value 2 and for the best
							// game) criticises the weakest parameter and points to the best game,
							// for -10.
							temp += StringUtil.Replace(TextFile[1872], NaiyoName[GameNaiyo[GameDayListGame[0]]]);
							if (Rndm(3) == 0) {
								temp += TextFile[1871];
								spread = 1;
							}
							temp += StringUtil.Replace(TextFile[1870], ParaName[worstPara]);
							temp += StringUtil.Replace(TextFile[1869], GameTitle[GameBestListGame[0]]);

							change-=10;
						}
						else {
							// Otherwise the reaction is good: +10, plus 5 more on a one-in-three
							// draw, and spread is set on the Rndm(3) <= 1 branch.
							zinkoCap=500;
							if (golds == 5) {
								temp += StringUtil.Replace(TextFile[1868], ZyanruName[GameZyanru[GameDayListGame[0]]] + "\t" + NaiyoName[GameNaiyo[GameDayListGame[0]]]);
							}
							else {
								temp += StringUtil.Replace(TextFile[1866], ZyanruName[GameZyanru[GameDayListGame[0]]] + "\t" + NaiyoName[GameNaiyo[GameDayListGame[0]]]);
							}
							change+=10;
							if (Rndm(3) == 0) {
								zinkoCap=999;
								temp += StringUtil.Replace(TextFile[1865], ParaName[bestPara]);
								change+=5;
							}
							if (Rndm(3) <= 1) {
								temp += TextFile[1864];
								spread = 1;
							}
							else {
								temp += TextFile[1863];
							}
						}

						// The main cell takes change outright. With spread, the other column and
						// the adjacent groups (wrapping 0↔4) get 50, 30, 25, 60 and 40 percent.
						// Integer division truncates toward zero, so gen 0, sex 1 and change -15
						// give [0][0] -7, [4][0] -4, [1][0] -3, [4][1] -9 and [1][1] -6.
						ZinkoHenka[gen][sex] = change;
						if (spread == 1) {
							ZinkoHenka[gen][(sex + 1) % 2] = change * 50 / 100;
							ZinkoHenka[(gen + 5 - 1) % 5][(sex + 1) % 2] = change * 30 / 100;
							ZinkoHenka[(gen + 5 + 1) % 5][(sex + 1) % 2] = change * 25 / 100;
							ZinkoHenka[(gen + 5 - 1) % 5][sex] = change * 60 / 100;
							ZinkoHenka[(gen + 5 + 1) % 5][sex] = change * 40 / 100;
						}

					} else if (EventSuzi == 46) {
						// Case 46 subtracts 30% of each group's GameZinko from whatever ZinkoHenka
						// already holds, rather than overwriting it.
						for (i = 0 ; i < 10 ; i ++) {
							ZinkoHenka[i % 5][i / 5] -= GameZinko[i % 5][i / 5] * 30 / 100;
						}
						NewsTitle = TextFile[1912];
						temp = StringUtil.Replace(TextFile[1913], KaishaName);

					} else if (EventSuzi == 60) {
						NewsTitle = TextFile[2255];
						temp = StringUtil.Replace(TextFile[2256], KaishaName);

						ZinkoHenka[1][0]=6;
						ZinkoHenka[2][0]=10;
						ZinkoHenka[2][1]=8;
						ZinkoHenka[3][0]=8;

					} else if (EventSuzi == 61) {
						NewsTitle = TextFile[2259];
						temp = StringUtil.Replace(TextFile[2260], KaishaName);

						ZinkoHenka[2][1]=3;
						ZinkoHenka[3][1]=10;

					}
					AddKaiwa(temp, 0,0,13,6);

					// HenkaMode and ModeCaption separate the codes 40 and above (8 vs 61) from the
					// lower ones.
					HenkaMode = 0;
					if (EventSuzi >= 40) {
						HenkaMode = 1;
					}
					// Only positive cells are adjusted: they shift by -2 + Rndm(4) and are floored
					// at 1, so 2 with a draw of 0 gives 1. Then, when a cap is set and the group's
					// GameZinko is above it, the cell is zeroed. Negative cells pass through
					// unchanged.
					for(int n = 0; n < 10 ; n++){
						if (ZinkoHenka[n % 5][n / 5] != 0  &&  ZinkoHenka[n % 5][n / 5] > 0){
							ZinkoHenka[n % 5][n / 5] += - 2 + Rndm(4);
							if( ZinkoHenka[n % 5][n / 5] < 1){
								ZinkoHenka[n % 5][n / 5] = 1;
							}
							if (zinkoCap > 0 && zinkoCap < GameZinko[n % 5][n / 5]){
								ZinkoHenka[n % 5][n / 5]=0;
							}
						}
					}
					// ModeForm 15 shows the news with ModeFormBack 35.
					ModeFormBack = 35;
					ModeForm = 15;

					if (EventSuzi < 40) {
						ModeCaption = 8;
					}
					else {
						ModeCaption = 61;
					}
				}


				// Event 22 ages the GameZinko table by one row and seeds a new row 0.
				if (EventMode[eventIndex] == 22) {
					int [] oldest = new int [2];
					oldest[0] = GameZinko[4][0];
					oldest[1] = GameZinko[4][1];
					// Rows 0 to 4 move to 1 to 5 in place, so row 5 receives the old row 4, which
					// is also saved in oldest.
					for (j = 0 ; j < 5 ; j ++) {
						GameZinko[5 - j][0] = GameZinko[4 - j][0];
						GameZinko[5 - j][1] = GameZinko[4 - j][1];
					}
					// n is 40 by default; a k draw of 5 or less makes it 65, and 15 or less makes
					// it 50.
					int n = 40;
					k = Rndm(100);
					if (k <= 5) {
						n = 65;
					}
					else if (k <= 15) {
						n = 50;
					}
					// The new row 0 is the average of the old rows 4 and 0, scaled by n% in column
					// 0 and (n - 5)% in column 1. For example, 100 and 60 average to 80; at n 40
					// that gives 32, and 28 for the other column.
					GameZinko[0][0] = (oldest[0] + GameZinko[1][0]) / 2 * n / 100;
					GameZinko[0][1] = (oldest[1] + GameZinko[1][1]) / 2 * (n - 5) / 100;

					k = GameZinko[0][0];
					k += GameZinko[0][1];

					temp = TextFile[1337];

					if (HelpTalk[8] == 0) {
						HelpTalk[8] = 1;
						temp += TextFile[1336];
					}

					temp += TextFile[1470];

					// The new row's total k chooses the line: below 50, 200, 350, 500, or 500 and
					// above.
					if (k < 50) {
						temp += TextFile[1471];
					}
					else if (k < 200) {
						temp += TextFile[1472];
					}
					else if (k < 350) {
						temp += TextFile[1473];
					}
					else if (k < 500) {
						temp += TextFile[1474];
					}
					else {
						temp += TextFile[1475];
					}

					AddKaiwa(temp, 0);
					KaiwaNextAction = 26;
				}

				// Event 23 reports a level-up: EventSuzi 0 for genre EventSuzi2, otherwise for
				// content EventSuzi2. The level is shown as level / 10.
				if (EventMode[eventIndex] == 23) {
					SoundPlay(1, 1);
					if (EventSuzi == 0) {
						ZyanruIndex = EventSuzi2;

						temp = StringUtil.Replace(TextFile[2121], ZyanruName[ZyanruIndex] + "\t" + ZyanruLevel[ZyanruIndex] / 10);
						// While HoukouPointMax is under 80, reaching genre level band 2 or 5
						// (level / 10, so 25 counts as 2) adds 2 to it with an extra line.
						if(HoukouPointMax < 80) {
							if (ZyanruLevel[ZyanruIndex] / 10 == 2 || ZyanruLevel[ZyanruIndex] / 10 == 5) {
								HoukouPointMax += 2;
							    temp += TextFile[2120];
							}
						}
					}
					else {
						NaiyoIndex = EventSuzi2;

						temp = StringUtil.Replace(TextFile[2118], NaiyoName[NaiyoIndex] + "\t" + NaiyoLevel[NaiyoIndex] / 10);
					}
					AddKaiwa(temp, 0,0, 14, 3);

					EventGraphic = 0;
					EventGChange(4, EventGraphic);
					EventModoriForm = 0;
					ModeForm = 25;
				}

				// Event 24 is a downturn: EventSuzi 1 to 3 appends TextFile[1420 + EventSuzi]
				// after TextFile[1420], and EventSuzi 4 uses TextFile[2117].
				if (EventMode[eventIndex] == 24) {
					SoundPlay(1, 2);
					temp = "";

					if(EventSuzi <= 3) {
						EventGraphic = 1;

						SoundPlay(1, 2);

						temp = TextFile[1420];
						temp += TextFile[1421 + EventSuzi-1];

						// Every cell is set to minus a share of its GameZinko: 10% for 1, 5% for 2
						// and 3, 6% for 4. EventSuzi values above 4 leave the text empty and
						// EventGraphic unchanged.
						if (EventSuzi == 1) {
							for (i = 0 ; i < 10 ; i ++) {
								ZinkoHenka[i % 5][i / 5] = -(GameZinko[i % 5][i / 5] * 10 / 100);
							}
						}
						else if (EventSuzi == 2) {
							for (i = 0 ; i < 10 ; i ++) {
								ZinkoHenka[i % 5][i / 5] = -(GameZinko[i % 5][i / 5] * 5 / 100);
							}
						}
						else if (EventSuzi == 3) {
							for (i = 0 ; i < 10 ; i ++) {
								ZinkoHenka[i % 5][i / 5] = -(GameZinko[i % 5][i / 5] * 5 / 100);
							}
						}
					}
					else if (EventSuzi == 4) {
						EventGraphic = 1;

						SoundPlay(1, 2);

						temp = TextFile[2117];

						for (i = 0 ; i < 10 ; i ++) {
							ZinkoHenka[i % 5][i / 5] = -(GameZinko[i % 5][i / 5] * 6 / 100);
						}
					}

					AddKaiwa(temp, 0,0, 14, 3);

					EventStringCenter = 1;
					EventGChange(4, EventGraphic);
					EventModoriForm = 0;
					ModeForm = 25;
				}

				// Event 25 stores EventSuzi in KikakuEventTime[9] and names that parameter;
				// EventHyouzyou 1 and graphic 2 change the portrait.
				if (EventMode[eventIndex] == 25) {
					KikakuEventTime[9] = EventSuzi;

					SoundPlay(1, 0);

					temp = StringUtil.Replace(TextFile[2110], ParaName[EventSuzi]);
					AddKaiwa(temp, 0,0, 14, 3);

					EventGraphic = 2;
					EventHyouzyou = 1;
					EventGChange(4, EventGraphic);
					EventModoriForm = 0;
					ModeForm = 25;
				}

				if (EventMode[eventIndex] == 26) {
					temp = StringUtil.Replace(TextFile[2115], HardName[EventSuzi]);
					if (HelpTalk[10] == 0) {
						HelpTalk[10] = 1;
						temp += TextFile[1387];
					}
					AddKaiwa(temp, 0);
				}

				// Event 27 schedules a payment of 1500 with KaiwaNextShikinMode 6.
				if (EventMode[eventIndex] == 27) {
					temp = "";
					temp = TextFile[1385];

					KaiwaNextShikin = 1500;
					KaiwaNextShikinMode = 6;

					AddKaiwa(temp, 0);
				}

				// Event 28 sets every cell to Rndm(5) and adds 1 + Rndm(5) more to group 0 and
				// group 1 in column 0.
				if (EventMode[eventIndex] == 28) {
					for (i = 0 ; i < 10 ; i ++) {
						ZinkoHenka[i % 5][i / 5] = Rndm(5);
					}
					ZinkoHenka[0][0] += 1 + Rndm(5);
					ZinkoHenka[1][0] += 1 + Rndm(5);

					temp = TextFile[2114];
					KaiwaNextAction = 28;
					AddKaiwa(temp, 0);
				}

				// Event 30 ends the game: it finds the best-selling title, saves records and shows
				// the final summary.
				if (EventMode[eventIndex] == 30) {

					// KaishaBestProject is read up to its first -1, giving BestListMax of at most
					// 10.
					BestListMax = 0;
					for (i = 0 ; i < 10 ; i ++) {
						if (KaishaBestProject[i] == -1) {
							break;
						}
						BestListMax ++;
					}

					int [] NewBestListParty = new int [10];
					for (i = 0 ; i < BestListMax ; i ++) {
						NewBestListParty[i] = i;
					}
					// Indices are insertion-sorted by KaishaBestHonsu in descending order; strict
					// > keeps the earlier entry on ties, and entry 0 becomes the title named in
					// the summary.
					for (i = 0 ; i < BestListMax ; i ++) {
						for (j = i ; j > 0 ; j --) {
							if (KaishaBestHonsu[NewBestListParty[j]] > KaishaBestHonsu[NewBestListParty[j - 1]]) {
								k = NewBestListParty[j - 1];
								NewBestListParty[j - 1] = NewBestListParty[j];
								NewBestListParty[j] = k;
							}
							else {
								break;
							}
						}
					}

					// The Kiroku records only ever rise to the current values; event 14 with
					// EventSuzi 0 reads them back. The bounds here are fixed at 24 and 96 rather
					// than ZyanruMax and NaiyoMax.
					if (KirokuHoukouPoint < HoukouPointMax) {
						KirokuHoukouPoint = HoukouPointMax;
					}
					for (i = 0 ; i < 24 ; i ++) {
						if (KirokuZyanruLevel[i] < ZyanruLevel[i]) {
							KirokuZyanruLevel[i] = ZyanruLevel[i];
						}
					}
					for (i = 0 ; i < 96 ; i ++) {
						if (KirokuNaiyoLevel[i] < NaiyoLevel[i]) {
							KirokuNaiyoLevel[i] = NaiyoLevel[i];
						}
					}

					// Scores and the game are saved before the summary line is queued.
					HiScoreSave();
					GameSave(0);

					temp = StringUtil.Replace(TextFile[2294], GameEndYear + "\t" + KaishaName + "\t" + GameMax + "\t" + UNI(JString.EMPTY, KaishaUriage) + "\t" + KaishaBestName[NewBestListParty[0]] + "\t" + UNI(JString.EMPTY, KaishaBestHonsu[NewBestListParty[0]]));
					AddKaiwa(temp, 56);
				}

				// Event 31 picks text by EventSuzi 7 or 8 and EventSuzi2; graphic 1 plays sound 2
				// and graphic 0 plays sound 1.
				if (EventMode[eventIndex] == 31) {
					temp = "";
					if (EventSuzi == 7) {
						EventGraphic = 1;
						if (EventSuzi2 == 1) {
							temp = TextFile[2094];
						}
						else if (EventSuzi2 == 2) {
							temp = TextFile[2095];
						}
					}
					else if (EventSuzi == 8) {
						EventGraphic = 0;
						if (EventSuzi2 == 1) {
							temp = TextFile[2104];
						}
						else if (EventSuzi2 == 2) {
							temp = TextFile[2105];
						}
						else if (EventSuzi2 == 3) {
							temp = TextFile[2106];
						}
					}
					AddKaiwa(temp, 0,0, 14, 3);

					if (EventGraphic == 0) {
						SoundPlay(1, 1);
					}
					else if (EventGraphic == 1) {
						SoundPlay(1, 2);
					}
					EventGChange(4, EventGraphic);
					EventModoriForm = 0;
					ModeForm = 25;
				}

				// In the trial build, the event code equal to CrossDendo also queues
				// TextFile[1527] and follow-up action 31.
				if (main.MyConfig.TRIAL_VERSION && EventMode[eventIndex] == CrossDendo) {
					AddKaiwa(TextFile[1527], 0);
					KaiwaNextAction = 31;
				}

				// The slot is cleared after its branch runs, EventMax is recounted from all slots,
				// and the break leaves any remaining events for later calls.
				EventMode[eventIndex] = 0;
				EventMax = 0;
				for (j = 0 ; j < EventMode.Length ; j ++) {
					if (EventMode[j] > 0) {
						EventMax ++;
					}
				}
				break;
			}
		}

		// ModeForm 43 animates per call. Page 3 runs rounds that spawn rising items; page 4 only
		// drops items that are already set up.
		if (ModeForm == 43) {
			if (FormPageNow == 3) {
				// FormTime 0 triggers initialisation once: FormTime becomes 1, and the block at
				// the end keeps raising it on every later call.
				if (FormTime == 0) {
					FormTime = 1;
					ChosenBomb = 0;
					KikakuUpKaisu = 0;
					KikakuUpEnd = 0;
					GaichuUpEnd = 0;
					// Power mixes the staff member's ParaData by FormX: 0 uses 30% of p0 and 70%
					// of p1 (p0 100 and p1 50 give 65); 1 uses 80% p2 and 20% p1; 2 uses 80% p3
					// and 20% p0.
					if (FormX == 0) {
						KikakuUpPower = ParaData(SyainIndex, 0) * 30 / 100 + ParaData(SyainIndex, 1) * 70 / 100;
					}
					else if (FormX == 1) {
						KikakuUpPower = ParaData(SyainIndex, 2) * 80 / 100 + ParaData(SyainIndex, 1) * 20 / 100;
					}
					else if (FormX == 2) {
						KikakuUpPower = ParaData(SyainIndex, 3) * 80 / 100 + ParaData(SyainIndex, 0) * 20 / 100;
					}
					// The repeat-staff state scales the power: 1 gives ×1.2, ×0.5 or ×0.8; 2 gives
					// ×0.7, ×1.0 or ×0.5; 3 gives ×1.2, ×1.5 or ×1.3. The middle option needs a
					// separate Rndm(6) draw after the first one fails.
					if (KikakuRenzokuSyain == 1) {
						if (Rndm(2) == 0) {
							KikakuUpPower = KikakuUpPower * 120 / 100;
						}
						else if (Rndm(6) == 0) {
							KikakuUpPower = KikakuUpPower * 50 / 100;
						}
						else {
							KikakuUpPower = KikakuUpPower * 80 / 100;
						}
					}
					else if (KikakuRenzokuSyain == 2) {
						if (Rndm(2) == 0) {
							KikakuUpPower = KikakuUpPower * 70 / 100;
						}
						else if (Rndm(6) == 0) {
							KikakuUpPower = KikakuUpPower * 100 / 100;
						}
						else {
							KikakuUpPower = KikakuUpPower * 50 / 100;
						}
					}
					else if (KikakuRenzokuSyain == 3) {
						if (Rndm(2) == 0) {
							KikakuUpPower = KikakuUpPower * 120 / 100;
						}
						else if (Rndm(6) == 0) {
							KikakuUpPower = KikakuUpPower * 150 / 100;
						}
						else {
							KikakuUpPower = KikakuUpPower * 130 / 100;
						}
					}

					// Every slot is reset to idle before the first spawn; BGM 6 then starts.
					for (k = 0 ; k < GaichuUpY.Length ; k ++) {
						GaichuUpTime[k] = 0;
						GaichuUpMode[k] = 0;
					}

					SoundBGM = 6;
					SoundPlay(0, SoundBGM);
				}

				// The comment is cleared while 10 calls remain before the next round, unless the
				// sequence has already ended.
				if (KikakuUpNext == 10 && GaichuUpEnd == 0) {
					GaichuComment = "";
				}

				// When the countdown reaches 0 and GaichuUpEnd is still 0, a new round starts;
				// once it has ended, the countdown stays at 0.
				if (KikakuUpNext == 0) {
					if (GaichuUpEnd == 1) {

					}
					else {
						int golds = KumiZyanruNaiyo[ZyanruPoint[KikakuZyanru]][NaiyoPoint[KikakuNaiyo]];

						// The round counter decides the comment and can end the sequence: round 1
						// never ends it and round 5 always does, so there are at most five rounds.
						KikakuUpKaisu ++;
						if (KikakuUpKaisu >= 2) {
							SoundPlay(1, 0);
						}

						// Round 1 uses mode 1 and names the genre.
						if (KikakuUpKaisu == 1) {
							GaichuComment = StringUtil.Replace(TextFile[2098], ZyanruName[KikakuZyanru]);
							KikakuUpMode = 1;
						}

						// Round 2 can end early when power is 16 or less and a coin draw agrees.
						// Otherwise a coin flip or the KumiZyanruNaiyo value picks mode 1, 2 or 3;
						// values 3 and 4 also end it.
						if (KikakuUpKaisu == 2) {
							if (KikakuUpPower <= 16 && Rndm(2) <= 0) {
								if (Rndm(2) == 0) {
									GaichuComment = TextFile[2082];
									KikakuUpMode = 1;
								}
								else {
									GaichuComment = TextFile[2083];
									KikakuUpMode = 2;
								}
								GaichuUpEnd = 1;
							}
							else if (Rndm(2) == 0) {
								GaichuComment = StringUtil.Replace(TextFile[2099], NaiyoName[KikakuNaiyo]);
								KikakuUpMode = 1;
							}
							else if (golds == 1 || golds == 2) {
								GaichuComment = StringUtil.Replace(TextFile[2100], NaiyoName[KikakuNaiyo]);
								KikakuUpMode = 3;
							}
							else if (golds == 3 || golds == 4) {
								GaichuComment = StringUtil.Replace(TextFile[2101], NaiyoName[KikakuNaiyo]);
								KikakuUpMode = 2;
								GaichuUpEnd = 1;
							}
							else {
								GaichuComment = StringUtil.Replace(TextFile[2100], NaiyoName[KikakuNaiyo]);
								KikakuUpMode = 2;
							}
						}

						// Round 3 ends when power is 50 or less with Rndm(3) <= 1, or on Rndm(9)
						// == 0. Round 4 ends when power is 120 or less, or on Rndm(12) == 0.
						if (KikakuUpKaisu >= 3) {
							if (KikakuUpKaisu == 3) {
								if (KikakuUpPower <= 50 && Rndm(3) <= 1 || Rndm(9) == 0) {
									if (Rndm(2) == 0) {
										GaichuComment = TextFile[2084];
										GaichuUpEnd = 1;
										KikakuUpMode = 1;
									}
									else {
										GaichuComment = TextFile[2085];
										GaichuUpEnd = 1;
										KikakuUpMode = 2;
									}
								}
								else if (Rndm(2) == 0) {
									GaichuComment = TextFile[2086];
									KikakuUpMode = 2;
								}
								else {
									GaichuComment = TextFile[2087];
									KikakuUpMode = 3;
								}
							}
							else if (KikakuUpKaisu == 4) {
								if (KikakuUpPower <= 120 || Rndm(12) == 0) {
									GaichuComment = TextFile[2088];
									GaichuUpEnd = 1;
									KikakuUpMode = 2;
								}
								else if (Rndm(2) == 0) {
									GaichuComment = TextFile[2089];
									KikakuUpMode = 2;
								}
								else {
									GaichuComment = TextFile[2090];
									KikakuUpMode = 3;
								}
							}
							else if (KikakuUpKaisu == 5) {
								if (Rndm(2) == 0) {
									GaichuComment = TextFile[2091];
									KikakuUpMode = 2;
									GaichuUpEnd = 1;
								}
								else {
									GaichuComment = TextFile[2092];
									KikakuUpMode = 3;
									GaichuUpEnd = 1;
								}
							}
						}

						// KikakuUpMode sets the spawn interval (KikakuUpRizumu) and the spawn
						// count (KikakuUpTime); weaker power tends toward mode 1's sparse bursts,
						// and mode 3 gives the densest rounds.
						if (KikakuUpMode == 1) {
							if (KikakuUpPower <= 30 || Rndm(3) <= 1) {
								KikakuUpRizumu = 6;
								KikakuUpTime = 3 + Rndm(2);
							}
							else {
								KikakuUpRizumu = 5;
								KikakuUpTime = 4 + Rndm(2);
							}
							KikakuUpPara = 0;
						}
						else if (KikakuUpMode == 2) {
							if (KikakuUpPower <= 60 || Rndm(3) <= 1) {
								KikakuUpRizumu = 4;
								KikakuUpTime = 5 + Rndm(3);
							}
							else if (KikakuUpPower > 100) {
								KikakuUpRizumu = 4;
								KikakuUpTime = 6 + Rndm(4);
							}
							else {
								KikakuUpRizumu = 3;
								KikakuUpTime = 8 + Rndm(8);
							}
							KikakuUpPara = 0;
						}
						else if (KikakuUpMode == 3) {
							// In mode 3, the count grows with power from 100 upward: 150 gives 16
							// + Rndm(6); from 230 it is 22 + Rndm(6) + (power - 230) × 25 / 600,
							// so 470 adds 10.
							if (KikakuUpPower < 100) {
								KikakuUpRizumu = 3;
								KikakuUpTime = 9 + Rndm(6);
							}
							else {
								KikakuUpRizumu = 3;
								if (KikakuUpPower < 230) {
									KikakuUpTime = 10 + Rndm(6) + KikakuUpPower / 25;
								}
								else {
									KikakuUpTime = 22 + Rndm(6) + (KikakuUpPower - 230) * 25 / 600;
								}
							}
							KikakuUpPara = 0;
						}

						// The next round waits for all spawns plus a margin: count × interval + 20
						// + 5 × round. For example, 5 × 4 + 20 + 10 = 50 calls.
						KikakuUpNext = KikakuUpTime * KikakuUpRizumu + 20 + KikakuUpKaisu * 5;
					}
				}
				else {
					KikakuUpNext --;
				}

				// Only the first idle slot is used, so at most one item appears per call; if every
				// slot is busy, that spawn is lost even though KikakuUpTime is still counted down.
				int freeSlot = -1;
				int busy = 0;
				for (k = 0 ; k < GaichuUpY.Length ; k ++) {
					if (GaichuUpMode[k] == 0) {
						freeSlot = k;
						break;
					}
				}

				int spawn = 0;
				int para = 0;
				// KikakuUpWait counts down to the next spawn. After a spawn it is reloaded to the
				// interval only if more spawns remain, so the last spawn leaves it at 0.
				if (KikakuUpTime > 0) {
					if (KikakuUpWait == 0) {
						spawn = 1;
						int rd = Rndm(8);
						// The item's parameter favours the FormX focus: draws 0 to 5 pick the main
						// one, and 6 and 7 pick the secondary ones.
						if (FormX == 0) {
							if (rd <= 5) {
								para = 0;
							}
							else {
								para = 1;
							}
						}
						else if (FormX == 1) {
							if (rd <= 5) {
								para = 2;
							}
							else if (rd == 6) {
								para = 0;
							}
							else if (rd == 7) {
								para = 1;
							}
						}
						else if (FormX == 2) {
							if (rd <= 5) {
								para = 3;
							}
							else if (rd == 6) {
								para = 0;
							}
							else if (rd == 7) {
								para = 1;
							}
						}

						KikakuUpTime--;
						if (KikakuUpTime > 0) {
							KikakuUpWait = KikakuUpRizumu;
						}
					}
					else {
						KikakuUpWait--;
					}
				}

				// Page 3 items start at GaichuUpTime 0 in mode 1, so they rise first.
				if (freeSlot >= 0 && spawn == 1) {
					GaichuUpTime[freeSlot] = 0;
					GaichuUpMode[freeSlot] = 1;
					GaichuUpPara[freeSlot] = para;
				}

				// Mode 1 counts time up and mode 2 counts it down. Y is -3 × time, so an item
				// turns at time 17 (Y -51) and finishes once time goes below 0 (Y 3).
				for (k = 0 ; k < GaichuUpY.Length ; k ++) {
					if (GaichuUpMode[k] != 0) {
						if (GaichuUpMode[k] == 1) {
							GaichuUpTime[k] += 1;
						}
						else {
							GaichuUpTime[k] -= 1;
						}
						GaichuUpY[k] = -GaichuUpTime[k] * 3;

						if (GaichuUpMode[k] == 1 && GaichuUpY[k] < -50) {
							GaichuUpMode[k] = 2;
						}
						if (GaichuUpMode[k] == 2 && GaichuUpY[k] > 0) {
							GaichuUpMode[k] = 0;

							// On landing, a GaichuParaTime for that parameter between 1 and 3 adds
							// 1 to GaichuParaPlus before the timer is set to 1.
							if (GaichuParaTime[GaichuUpPara[k]] >= 1 && GaichuParaTime[GaichuUpPara[k]] <= 3) {
								GaichuParaPlus[GaichuUpPara[k]] += 1;
							}
							GaichuParaTime[GaichuUpPara[k]] = 1;
						}
					}
				}

				// Once the sequence has ended, the check waits until no slot is moving and
				// GaichuParaTime[k] is 0 for every slot index k. Then it stops the BGM, sets
				// FormUnload (once, because of the FormUnload == 0 check) and picks a closing
				// comment by rounds reached.
				if (GaichuUpEnd == 1) {
					busy = 0;
					for (k = 0 ; k < GaichuUpY.Length ; k ++) {
						if (GaichuUpMode[k] != 0 || GaichuParaTime[k] > 0) {
							busy ++;
						}
					}
					if (busy == 0 && FormUnload == 0) {
						SoundPlay(0, -1);
						FormUnload = 1;
						if (KikakuUpKaisu <= 2) {
							GaichuComment = TextFile[2074 + Rndm(2)];
						}
						else if (KikakuUpKaisu == 3) {
							GaichuComment = TextFile[2077 + Rndm(2)];
						}
						else if (KikakuUpKaisu >= 4) {
							GaichuComment = TextFile[2080];
						}
					}
				}
			}

			// Page 4 starts already ended (GaichuUpEnd 1) and adds no rounds; it spawns with
			// whatever KikakuUpTime, KikakuUpRizumu and KikakuUpPara already hold.
			if (FormPageNow == 4) {
				if (FormTime == 0) {
					ChosenBomb = 0;
					FormTime = 1;
					KikakuUpKaisu = 0;
					KikakuUpEnd = 0;
					GaichuUpEnd = 1;
					for (k = 0 ; k < GaichuUpY.Length ; k ++) {
						GaichuUpTime[k] = 0;
						GaichuUpMode[k] = 0;
					}

					SoundBGM = 6;
					SoundPlay(0, SoundBGM);
				}

				int freeSlot = -1;
				int busy = 0;
				for (k = 0 ; k < GaichuUpY.Length ; k ++) {
					if (GaichuUpMode[k] == 0) {
						freeSlot = k;
						break;
					}
				}
				int spawn = 0;
				if (KikakuUpTime > 0) {
					if (KikakuUpWait == 0) {
						spawn = 1;
						KikakuUpTime --;
						if (KikakuUpTime > 0) {
							KikakuUpWait = KikakuUpRizumu;
						}
					}
					else {
						KikakuUpWait--;
					}
				}
				if (freeSlot >= 0 && spawn == 1) {
					// Page 4 items start at time 15 in mode 2, so they only fall. Because they
					// move in the same call, their first Y is -42, and they finish 15 calls later.
					GaichuUpTime[freeSlot] = 15;
					GaichuUpMode[freeSlot] = 2;
					GaichuUpPara[freeSlot] = KikakuUpPara;
				}
				for (k = 0 ; k < GaichuUpY.Length ; k ++) {
					if (GaichuUpMode[k] != 0) {
						if (GaichuUpMode[k] == 1) {
							GaichuUpTime[k] += 1;
						}
						else {
							GaichuUpTime[k] -= 1;
						}
						GaichuUpY[k] = -GaichuUpTime[k] * 3;

						if (GaichuUpMode[k] == 1 && GaichuUpY[k] < -50) {
							GaichuUpMode[k] = 2;
						}
						if (GaichuUpMode[k] == 2 && GaichuUpY[k] > 0) {
							GaichuUpMode[k] = 0;

							if (GaichuParaTime[GaichuUpPara[k]] >= 1 && GaichuParaTime[GaichuUpPara[k]] <= 3) {
								GaichuParaPlus[GaichuUpPara[k]] += 1;
							}
							GaichuParaTime[GaichuUpPara[k]] = 1;
						}
					}
				}
				// This uses the same settle check as page 3, but without a closing comment.
				if (GaichuUpEnd == 1) {
					busy = 0;
					for (k = 0 ; k < GaichuUpY.Length ; k ++) {
						if (GaichuUpMode[k] != 0 || GaichuParaTime[k] > 0) {
							busy ++;
						}
					}
					if (busy == 0 && FormUnload == 0) {
						SoundPlay(0, -1);
						FormUnload = 1;
					}
				}
			}
			// FormTime counts calls since this page's setup.
			if (FormTime > 0) {
				FormTime ++;
			}
		}
	}//DoEvent

}

}
