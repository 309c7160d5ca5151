#define USE_POPUP
using System;
using game;
using bririlin;
using bririlin.unity.ui;
using bririlin.unity.util;
using data;
using java.lang;
using java.util;

namespace main
{
	
	public partial class AppData : SaveRecorder
	{
		public void DrawVerticalScroll(Graphics g, int x, int y, int w, int h, int value, int maximum, int largeChange)
		{
			if (maximum < largeChange - 1)
			{
				maximum = largeChange - 1;
			}
			g.SetColor(Graphics.GetColorOfRGB(72, 33, 35));
			g.FillRect(x + 1, y, 1f, h - 2);
			g.SetColor(Graphics.GetColorOfRGB(72, 33, 35));
			g.FillRect(x, y, w, 1f);
			g.SetColor(Graphics.GetColorOfRGB(72, 33, 35));
			g.FillRect(x, y - 1 + h - 2, w, 1f);
			if (maximum < 0)
			{
				maximum = 0;
			}
			int thumbPos = y + value * h / (maximum + 1);
			int thumbSize = largeChange * h / (maximum + 1);
			if (thumbPos + thumbSize > y + h)
			{
				thumbSize = y + h - thumbPos;
			}
			if (thumbSize <= 0)
			{
				return;
			}
			g.SetColor(Graphics.GetColorOfRGB(72, 33, 35));
			g.FillRect(x, thumbPos, w, thumbSize);
			g.SetColor(Graphics.GetColorOfRGB(72, 33, 35));
			g.FillRect(x, thumbPos, 1f, 1f);
			g.FillRect(x + w - 1, thumbPos, 1f, 1f);
			g.FillRect(x, thumbPos + thumbSize - 1, 1f, 1f);
			g.FillRect(x + w - 1, thumbPos + thumbSize - 1, 1f, 1f);
		}
		
		public void DrawVerticalScroll2(Graphics g, int x, int y, int w, int h, int value, int maximum, int largeChange)
		{
			if (maximum < largeChange - 1)
			{
				maximum = largeChange - 1;
			}
			g.SetColor(Graphics.GetColorOfRGB(168, 95, 80));
			g.FillRect(x, y - 1, w + 2, h + 2);
			g.SetColor(Graphics.GetColorOfRGB(202, 150, 66));
			g.FillRect(x + 1, y, 1f, h - 2);
			g.SetColor(Graphics.GetColorOfRGB(202, 150, 66));
			g.FillRect(x, y, w, 1f);
			g.SetColor(Graphics.GetColorOfRGB(202, 150, 66));
			g.FillRect(x, y - 1 + h - 2, w, 1f);
			if (maximum < 0)
			{
				maximum = 0;
			}
			int thumbPos = y + value * h / (maximum + 1);
			int thumbSize = largeChange * h / (maximum + 1);
			if (thumbPos + thumbSize > y + h)
			{
				thumbSize = y + h - thumbPos;
			}
			if (thumbSize <= 0)
			{
				return;
			}
			g.SetColor(Graphics.GetColorOfRGB(243, 210, 114));
			g.FillRect(x, thumbPos, w, thumbSize);
			g.SetColor(Graphics.GetColorOfRGB(202, 150, 66));
			g.FillRect(x, thumbPos, 1f, 1f);
			g.FillRect(x + w - 1, thumbPos, 1f, 1f);
			g.FillRect(x, thumbPos + thumbSize - 1, 1f, 1f);
			g.FillRect(x + w - 1, thumbPos + thumbSize - 1, 1f, 1f);
		}
		
		public void DrawHorizontallScroll(Graphics g, int x, int y, int w, int h, int value, int maximum, int largeChange)
		{
			if (maximum < largeChange - 1)
			{
				maximum = largeChange - 1;
			}
			g.SetColor(Graphics.GetColorOfRGB(72, 33, 35));
			g.FillRect(x, y + 1, w - 2, 1f);
			g.SetColor(Graphics.GetColorOfRGB(72, 33, 35));
			g.FillRect(x, y, 1f, h);
			g.SetColor(Graphics.GetColorOfRGB(72, 33, 35));
			g.FillRect(x - 1 + w - 2, y, 1f, h);
			if (maximum < 0)
			{
				maximum = 0;
			}
			int thumbPos = x + value * w / (maximum + 1);
			int thumbSize = largeChange * w / (maximum + 1);
			if (thumbPos + thumbSize > x + w)
			{
				thumbSize = x + w - thumbPos;
			}
			if (thumbSize <= 0)
			{
				return;
			}
			g.SetColor(Graphics.GetColorOfRGB(72, 33, 35));
			g.FillRect(thumbPos, y, thumbSize, h);
			g.SetColor(Graphics.GetColorOfRGB(72, 33, 35));
			g.FillRect(thumbPos, y, 1f, 1f);
			g.FillRect(thumbPos, y + h - 1, 1f, 1f);
			g.FillRect(thumbPos + thumbSize - 1, y, 1f, 1f);
			g.FillRect(thumbPos + thumbSize - 1, y + h - 1, 1f, 1f);
		}
		
		public static int Random(int n)
		{
			return JMath.Abs(random.NextInt() % n);
		}
		
#if USE_POPUP
		/**
		 * 飛び出しメッセージを消去
		 */
		public void  ClearPopupMessages()
		{
			popupMessages_.RemoveAllElements();
		}
		
		/**
		 * 飛び出しメッセージを登録
		 * @param id ID(POP_CHARAとかで指定
		 * @param msg メッセージ
		 * @param wait 表示待ち時間
		 * @param start アニメーション開始位置
		 * @param length アニメーション表示位置
		 * @param key キー。削除用
		 */
		public void  AddPopupMessage(int id, System.String msg)
		{
			AddPopupMessage(id, msg, - 1, - 1, POPLENGTH, 0, true);
		}
		
		/**
		 * 飛び出しメッセージを登録
		 * @param id ID(POP_CHARAとかで指定
		 * @param msg メッセージ
		 * @param wait 表示待ち時間
		 * @param start アニメーション開始位置
		 * @param length アニメーション表示位置
		 * @param key キー。削除用
		 */
		public void  AddPopupMessage(int id, System.String msg, int wait)
		{
			AddPopupMessage(id, msg, - 1, - 1, POPLENGTH, wait, true);
		}
		
		/**
		 * 飛び出しメッセージを登録
		 * @param id ID(POP_CHARAとかで指定
		 * @param msg メッセージ
		 * @param wait 表示待ち時間
		 * @param start アニメーション開始位置
		 * @param length アニメーション表示位置
		 * @param key キー。削除用
		 */
		public void  AddPopupMessage(int id, System.String msg, int start, int length)
		{
			AddPopupMessage(id, msg, - 1, start, length, 0, true);
		}
		
		/**
		 * 飛び出しメッセージを登録
		 * @param id ID(POP_CHARAとかで指定
		 * @param msg メッセージ
		 * @param wait 表示待ち時間
		 * @param start アニメーション開始位置
		 * @param length アニメーション表示位置
		 * @param key キー。削除用
		 */
		public void  AddPopupMessage(int id, System.String msg, int key, int start, int length, int wait)
		{
			AddPopupMessage(id, msg, key, start, length, wait, true);
		}
		
		/**
		 * 飛び出しメッセージを登録
		 * @param id ID(POP_CHARAとかで指定
		 * @param msg メッセージ
		 * @param wait 表示待ち時間
		 * @param start アニメーション開始位置
		 * @param length アニメーション表示位置
		 * @param key キー。削除用
		 */
		public void  AddPopupMessage(int id, System.String msg, int key, int start, int length, int wait, bool isAnimation)
		{
			AddPopupMessage(id, msg, key, start, length, wait, isAnimation, - 1);
		}
		
		/**
		 * 飛び出しメッセージを登録
		 * @param id ID(POP_CHARAとかで指定
		 * @param msg メッセージ
		 * @param wait 表示待ち時間
		 * @param start アニメーション開始位置
		 * @param length アニメーション表示位置
		 * @param key キー。削除用
		 */
		public void  AddPopupMessage(int id, System.String msg, int key, int start, int length, int wait, bool isAnimation, int character)
		{
			AddPopupMessage(id, msg, key, start, length, wait, isAnimation, character, null);
		}
		
		/**
		 * 飛び出しメッセージを登録
		 * @param id ID(POP_CHARAとかで指定
		 * @param msg メッセージ
		 * @param wait 表示待ち時間
		 * @param start アニメーション開始位置
		 * @param length アニメーション表示位置
		 * @param key キー。削除用
		 */
		public void  AddPopupMessage(int id, System.String msg, int key, int start, int length, int wait, bool isAnimation, int character, int[] arg)
		{
			TextLayout layout = new TextLayout();
			layout.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
			if (!Language.Japanese())
			{
				layout.SetFontSize(10);
			}
			layout.SetText(msg);
			
			layout.Flush();
			popupMessages_.AddElement(new System.Object[]{layout, new int[]{start, id, length, key, wait, isAnimation?1:0, character}, arg});
		}
		
		public void  RemovePopupMessages(int key)
		{
			for (int i = popupMessages_.Size() - 1; i >= 0; -- i)
			{
				System.Object[] o = (System.Object[]) popupMessages_.ElementAt(i);
				if (((int[]) o[PMSG_INTARY])[PMSGINT_KEY] == key)
				{
					popupMessages_.RemoveElementAt(i);
				}
			}
		}
		
		public void  DrawPopupMessage(Graphics g, int bottom)
		{
			DrawPopupMessage(g, bottom, false);
		}
		
		public void  DrawPopupMessage(Graphics g, int bottom, bool fukidashi)
		{
			surface.GameView view = surface.GameView.GetInstance();
			
			if (drawPopupMessage_heights.Length < popupMessages_.Size())
			{
				drawPopupMessage_heights = new int[popupMessages_.Size()];
			}
			int[] heights = drawPopupMessage_heights;
			int height = bottom;
			for (int i = 0; i < popupMessages_.Size(); ++ i)
			{
				System.Object[] o = (System.Object[]) popupMessages_.ElementAt(i);
				int[] intary = (int[]) o[PMSG_INTARY];
				if (intary[PMSGINT_WAIT] > 0)
				{
					continue;
				}
				int sec = intary[PMSGINT_START];
				int sec2 = POPSPEED * 2 + intary[PMSGINT_LENGTH];
				int h = 19;
				if (i == 0)
				{
					h = 21;
				}
				int hh = h;
				if (intary[PMSGINT_IS_ANIMATION] == 1)
				{
					if (sec <= POPSPEED)
					{
						hh = h * sec / POPSPEED;
					}
					else if (sec >= sec2 - POPSPEED + 1)
					{
						hh = h * (sec2 - sec + 1) / POPSPEED;
					}
				}
				
				heights[i] = hh;
				if (hh <= 0)
				{
					continue;
				}
				height -= hh;
			}
			
			int gameWidth = ClampMin(view.GetGameWidth(), 240 + view.GetSideSoftWidth() * 2);
			int height0 = bottom - height + 20;
			g = BeginTempRender(g);
			int left = 0;
			{
				if (surface.GamePad.GetInstance().GetMode() == surface.GamePad.MODE_OVERLAP)
				{
					left += view.GetSideSoftWidth();
				}
			}
			
			int right2 = gameWidth - view.GetSideSoftWidth();
			double scaleX = (gameWidth - view.GetSideSoftWidth() * 2) / 240.0;
			
			int jaOff = 0;
			if (!Language.Japanese())
			{
				jaOff = 1;
			}
			
			for (int i = popupMessages_.Size() - 1; i >= 0; -- i)
			{
				System.Object[] o = (System.Object[]) popupMessages_.ElementAt(i);
				int[] intary = (int[]) o[PMSG_INTARY];
				if (intary[PMSGINT_WAIT] > 0)
				{
					continue;
				}
				int id = intary[PMSGINT_ID];
				TextLayout layout = (TextLayout) o[PMSG_LAYOUT];
				if (heights[i] <= 0)
				{
					continue;
				}
				
				if (!fukidashi)
				{
					DrawSebScale(g, left, height, 10, - 1, resCom_.seb[RESCOM_SEB_NOTICE], id, 0, - 1, 10, - 1);
					DrawSebScale(g, right2 - 40, height, 40, - 1, resCom_.seb[RESCOM_SEB_NOTICE], id, 200, - 1, 40, - 1);
					DrawSebScale(g, left + 10, height, right2 - left - 50, - 1, resCom_.seb[RESCOM_SEB_NOTICE], id, 10, - 1, 190, - 1);
					if (id == POPUP_CHARA)
					{
						data.Character ch = characters_[intary[PMSGINT_CHARACTER]];
						bririlin.unity.ui.Font font = g.GetFont(null);
						
						g.ClipRect(left, height + 2, gameWidth, 18, true);
						DrawHuman(g,
								left + (int) (228.0 * scaleX),
								height + 20, RESBODY_POPUP, 0, Human.TYPE_CUSTOMER, ch);
						g.PopClip();
						
						int[] arg = (int[]) o[PMSG_ARG];
						
						int px = left + 8;
						System.String name = ch.name_;
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						g.DrawString(bririlin.unity.ui.TextFormat.Create("10"), name, px + 30, height + 6 + jaOff, 2);
						
						System.String money = "+" + form.MyFormBase.YEN("円", arg[0]);
						
						int width = font.StringWidth(money);
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						g.DrawString(bririlin.unity.ui.TextFormat.Create("10"), "所持金", left + (int) (208.0 * scaleX) - width - 3, height + 6 + jaOff, 4);
						
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						g.DrawString(bririlin.unity.ui.TextFormat.Create("10"), money, left + (int) (208.0 * scaleX), height + 6 + jaOff, 4);
						
						if (arg[1] != 0)
						{
							px += 60;
							int width2 = left + (int) (208.0 * scaleX) - width - 3 - 36 - px;
							int x2 = px + width2 / 2;
							System.String add = ";" + arg[1];
							px = x2 - (28 + StringEx.Length(add) * 8) / 2;
							resCom_.DrawSeb(g, px, height + 6 - 1, RESCOM_SEB_POPULARITY);
							
							DrawNumImage(g, RESCOM_SEB_NUM10, add, px + 25 + 3, height + 7, 0);
						}
					}
					else if (id == POPUP_HUMAN)
					{
						data.Character ch = characters_[intary[PMSGINT_CHARACTER]];
						
						g.ClipRect(left, height + 2, gameWidth, 18, true);
						DrawHuman(g,
								right2 - (int) (12.0 * scaleX),
								height + 20, RESBODY_POPUP, 0, Human.TYPE_CUSTOMER, ch);
						g.PopClip();
						
						layout.Draw(g, left + 6, height + 6 + jaOff);
					}
					else
					{
						layout.Draw(g, left + 6, height + 6 + jaOff);
					}
				}
				else if (id == POPUP_CHARA)
				{
					int sec = intary[PMSGINT_START];
					bool updn = true;
					if (intary[PMSGINT_IS_ANIMATION] == 1)
					{
						int sec2 = POPSPEED * 2 + intary[PMSGINT_LENGTH];
						if (sec <= POPSPEED || sec >= sec2 - POPSPEED + 1)
						{
							updn = false;
						}
					}
					
					if (updn)
					{
						int elapsed = sec - POPSPEED;
						int py0 = height + 20 - 15 - elapsed / 14 % 2;
						resCom_.DrawSeb(g, right2 - (int) (16.0 * scaleX), py0, RESCOM_SEB_UP);
					}
				}
				
				height += heights[i];
			}
			
			EndTempRender(g, height0);
		}
		
		public void  UpdatePopupMessage()
		{
			for (int i = popupMessages_.Size() - 1; i >= 0; -- i)
			{
				System.Object[] o = (System.Object[]) popupMessages_.ElementAt(i);
				int[] intary = (int[]) o[PMSG_INTARY];
				
				if (-- intary[PMSGINT_WAIT] > 0)
				{
					continue;
				}
				
				int sec = ++ intary[PMSGINT_START];
				int sec2 = POPSPEED * 2 + intary[PMSGINT_LENGTH];
				
				if (sec > sec2)
				{
					popupMessages_.RemoveElementAt(i);
				}
			}
		}
		
		public System.Object[] GetPopupMessage(int key)
		{
			for (int i = popupMessages_.Size() - 1; i >= 0; -- i)
			{
				System.Object[] o = (System.Object[]) popupMessages_.ElementAt(i);
				int[] intary = (int[]) o[PMSG_INTARY];
				if (intary[PMSGINT_KEY] == key)
				{
					return o;
					
				}
			}
			
			return null;
		}
		
		#endif
		
		public void  DrawNumImage(Graphics g, int seb, long value, int x, int y)
		{
			DrawNumImage(g, seb, "", value, "", x, y, 0, 1);
		}
		
		public void  DrawNumImage(Graphics g, int seb, long value, int x, int y, int padding)
		{
			DrawNumImage(g, seb, "", value, "", x, y, padding, 1);
		}
		
		public void  DrawNumImage(Graphics g, int seb, long value, int x, int y, int padding, int anchor)
		{
			DrawNumImage(g, seb, "", value, "", x, y, padding, anchor);
		}
		
		public void  DrawNumImage(Graphics g, int seb, System.String header, long value, System.String footer, int x, int y)
		{
			DrawNumImage(g, seb, header, value, footer, x, y, 0, 1);
		}
		
		public void  DrawNumImage(Graphics g, int seb, System.String header, long value, System.String footer, int x, int y, int padding)
		{
			DrawNumImage(g, seb, header, value, footer, x, y, padding, 1);
		}
		
		public void  DrawNumImage(Graphics g, int seb, System.String header, long value, System.String footer, int x, int y, int padding, int anchor)
		{
			int width = resCom_.seb[seb].GetSprite(0, 0)[4];
			int height = resCom_.seb[seb].GetSprite(0, 0)[5];
			
			bool minus = value < 0;
			if (value < 0)
				value *= - 1;
			long digits = 1;
			long divisor = 1;
			long tmp = value;
			while (tmp / 10 > 0)
			{
				tmp /= 10;
				divisor *= 10;
				digits += 1;
			}
			
			long newWidth = digits + StringEx.Length(header) + StringEx.Length(footer);
			if (minus)
			{
				newWidth += 1;
			}
			newWidth = newWidth * (width + padding) - padding;
			
			if ((anchor & 2) != 0)
			{
				x -= (int) newWidth / 2;
			}
			else if ((anchor & 4) != 0)
			{
				x -= (int) newWidth;
			}
			
			if ((anchor & 32) != 0)
			{
				y -= height / 2;
			}
			else if ((anchor & 64) != 0)
			{
				y -= height;
			}
			
			for (int i = 0; i < StringEx.Length(header); ++ i)
			{
				char ch = StringEx.CharAt(header, i);
				if (ch != ' ')
					resCom_.seb[seb].DrawFrame(g, x, y, resCom_.img, ch - '0', - 1);
				x += width + padding;
			}
			
			if (minus)
			{
				if (45 < resCom_.seb[seb].GetMaxFrame())
				{
					resCom_.seb[seb].DrawFrame(g, x, y, resCom_.img, 45/*'-' を記号のマイナスに設定*/, - 1);
				}
				else
				{
					g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
					g.DrawString("-", x + 1, y + 1);
					g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
					g.DrawString("-", x, y);
				}
				x += width + padding;
			}
			
			tmp = value;
			for (int i = 0; i < digits; ++ i)
			{
				resCom_.seb[seb].DrawFrame(g, x, y, resCom_.img, (int) (tmp / divisor), - 1);
				tmp %= divisor;
				divisor /= 10;
				x += width + padding;
			}
			for (int i = 0; i < StringEx.Length(footer); ++ i)
			{
				char ch = StringEx.CharAt(footer, i);
				if (ch != ' ')
					resCom_.seb[seb].DrawFrame(g, x, y, resCom_.img, ch - '0', - 1);
				x += width + padding;
			}
		}
		
		public int DrawNumImage(Graphics g, int seb, System.String value, int x, int y)
		{
			return DrawNumImage(g, seb, value, x, y, 0, 17);
		}
		
		public int DrawNumImage(Graphics g, int seb, System.String value, int x, int y, int padding)
		{
			return DrawNumImage(g, seb, value, x, y, padding, 17);
		}
		
		public int DrawNumImage(Graphics g, int seb, System.String value, int x, int y, int padding, int anchor)
		{
			int width = resCom_.seb[seb].GetSprite(0, 0)[4];
			int height = resCom_.seb[seb].GetSprite(0, 0)[5];
			
			int newWidth = StringEx.Length(value) * (width + padding) - padding;
			if ((anchor & 2) != 0)
			{
				x -= newWidth / 2;
			}
			else if ((anchor & 4) != 0)
			{
				x -= newWidth;
			}
			
			if ((anchor & 32) != 0)
			{
				y -= height / 2;
			}
			else if ((anchor & 64) != 0)
			{
				y -= height;
			}
			
			for (int i = 0; i < StringEx.Length(value); ++ i)
			{
				char ch = StringEx.CharAt(value, i);
				if (ch != ' ')
					resCom_.seb[seb].DrawFrame(g, x, y, resCom_.img, ch - '0', - 1);
				x += width + padding;
			}
			return newWidth;
		}

		/// <summary>
		/// スクリプトを実行する
		/// </summary>
		public form.SubForm ExecEvent(int id, System.String args, int[] argi)
		{
			if (id < 0 || eventData_.Length <= id)
			{
				return null;
			}
			
			if (args == null)
			{
				args = save_.strs[SAVES_NAME];
			}

			EventData dt = eventData_[id];
			
			eventNum_[id] = ClampMax(eventNum_[id] + 1, int.MaxValue);
			
			if (bririlin.common.cfg.Config.PRINT)
			{
				if (dt.execsScript_ == null || dt.execsScript_.Length == 0)
				{
					bririlin.unity.util.Log.Info("ID[" + id + "] のイベントは存在しません", null);
				}
			}
			return ExecuteScript(dt.execsScript_, true, args, argi, 0);
		}
		
		public bool CheckAlreadyEvent(int id)
		{
			if (id < 0 || eventData_.Length <= id)
			{
				return false;
			}
			return 0 < eventNum_[id];
		}
		
		public form.SubForm ExecuteScript(int[][] script, bool popup, System.String args, int[] argi, int line)
		{
			if (script == null)
			{
				return null;
			}
			form.SubForm sub = null;
			DelayEvent delay = null;
			for (int i = line; i < script.Length; ++ i)
			{
				int[] param = script[i];
				int command = param[0];
				
				switch (command)
				{
					
					case 5:
						// gotoは戻らない
						delay = new DelayEvent(GetDelayId(script), i + 1, param[1], - 1, save_.ints[SAVEI_RIDE_TALK_CHARA], args, argi);
						if (2 < param.Length)
						{
							delay.hour_ = param[2];
						}
						delayEvents_.AddElement(delay);
						return sub;
					
					default: 
						if (0 < popupMessages_.Size())
						{
							if (command == 15
									|| command == EventData.SCR_TALK
									|| command == 18
									|| command == EventData.SCR_PLAN)
							{
								// 飛び出しメッセージがある場合はバッファリングする
								AddPopupScriptBuffer(param, - 1, null);
								continue;
							}
						}
						sub = ExecuteScript(param, popup, args, argi, script);
						if (sub != null && i + 1 < script.Length)
						{
							sub.delayEvent_ = new DelayEvent(GetDelayId(script), i + 1, 0, - 1, save_.ints[SAVEI_RIDE_TALK_CHARA], args, argi);
							// 途中でサブフォームのスクリプト実行する場合には終わる
							return sub;
						}
						break;
					
				}
			}
			return sub;
		}
		
		public form.SubForm ExecuteScript(int[] scr, bool popup, System.String args, int[] argi)
		{
			return ExecuteScript(scr, popup, args, argi, null);
		}
	}
}
