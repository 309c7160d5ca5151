/*
 * Holds shared helpers for the partial AppData class. They write and read length-prefixed binary
 * forms of humans, scripts, stock and flag or int arrays, convert between cell, isometric and
 * top-view coordinates, keep the money and high-score values in save_ and sysSave_, locate and
 * place queued humans over humans_ and map_, order map chips by route cost, and mark items,
 * investments and efficacies as found. Many methods fill a per-method scratch array field and
 * return it, so each call of that method overwrites the last result, and a caller that keeps a
 * result must copy it first. The queue and cost methods all index map_.mapchips_ as [y][x] and
 * read route cost from the NODE_COST slot of node arrays.
 */
using data;
using form;
using game;
using java.io;
using java.lang;
using java.util;
using bririlin.unity.form;
using bririlin.unity.io;
using bririlin.unity.ui;
using bririlin.unity.util;
namespace main
{
public partial class AppData : SaveRecorder
    {
        public void SerializeHumans(OutputStream os, Vector humans)
        {
            // A null list is written as the count -1, which DeserializeHumans turns back into
            // null. This keeps null apart from an empty list, which is written as 0.
            if (humans == null)
            {
                StreamUtil.WriteInt(os, -1);
                return;
            }
            StreamUtil.WriteInt(os, humans.Size());
            for (int i = 0; i < humans.Size(); i++)
            {
                Human human = (Human)humans.ElementAt(i);
                // Each Human writes its own fields right after the count. The reader must
                // therefore see the humans in this same order.
                human.Serialize(os);
            }
        }

        public Vector DeserializeHumans(InputStream stream)
        {
            int count = StreamUtil.ReadInt(stream);
            if (count == -1)
            {
                return null;
            }
            Vector vector = new Vector();
            // All Human objects are created before any of them reads its data. The reads then take
            // place in list order, which matches the order SerializeHumans wrote them in.
            for (int i = 0; i < count; i++)
            {
                vector.AddElement(new Human());
            }
            for (int j = 0; j < vector.Size(); j++)
            {
                Human human = (Human)vector.ElementAt(j);
                human.Deserialize(stream);
            }
            return vector;
        }

        public void SerializeScripts(OutputStream os, Vector scripts)
        {
            // There is no null marker here, so scripts must be non-null. The layout is the script
            // count, then each script's length followed by its values. For example, {{4,5},{6}} is
            // written as 2, 2, 4, 5, 1, 6.
            StreamUtil.WriteInt(os, scripts.Size());
            for (int i = 0; i < scripts.Size(); i++)
            {
                int[] script = (int[])scripts.ElementAt(i);
                StreamUtil.WriteInt(os, script.Length);
                for (int j = 0; j < script.Length; j++)
                {
                    StreamUtil.WriteInt(os, script[j]);
                }
            }
        }

        /// <summary>
        /// This reads back the layout of SerializeScripts. A count of 0 gives an empty vector, not
        /// null.
        /// </summary>
        public Vector DeserializeScripts(InputStream stream)
        {
            Vector vector = new Vector();
            int count = StreamUtil.ReadInt(stream);
            for (int i = 0; i < count; i++)
            {
                int length = StreamUtil.ReadInt(stream);
                int[] script = new int[length];
                for (int j = 0; j < script.Length; j++)
                {
                    script[j] = StreamUtil.ReadInt(stream);
                }
                vector.AddElement(script);
            }
            return vector;
        }

        public void SerializeStock(OutputStream os, int[] stock)
        {
            if (stock == null)
            {
                StreamUtil.WriteInt(os, -1);
                return;
            }
            // The stock is written sparsely. Only entries above zero are counted and stored, each
            // as a one-byte index followed by a short quantity. Zero and negative entries are left
            // out, so they come back as 0.
            int count = 0;
            for (int i = 0; i < stock.Length; i++)
            {
                if (stock[i] > 0)
                {
                    count++;
                }
            }
            StreamUtil.WriteInt(os, count);
            for (int j = 0; j < stock.Length; j++)
            {
                if (stock[j] > 0)
                {
                    StreamUtil.WriteByte(os, (sbyte)j);
                    StreamUtil.WriteShort(os, (short)stock[j]);
                }
            }
        }

        public int[] DeserializeStock(InputStream stream)
        {
            int count = StreamUtil.ReadInt(stream);
            if (count == -1)
            {
                return null;
            }
            // The array is sized from itemData_, not from the stored data. Slots that were not
            // written stay 0. For example, the pairs (2,5) and (7,1) give stock[2]=5, stock[7]=1
            // and zero everywhere else.
            int[] stock = new int[itemData_.Length];
            for (int i = 0; i < count; i++)
            {
                int index = StreamUtil.ReadByte(stream);
                stock[index] = StreamUtil.ReadShort(stream);
            }
            return stock;
        }

        public int GetSeason(int month)
        {
            // The month is taken as zero-based and shifted to 1..12. Values 3-5 give 0, 6-8 give 1
            // and 9-11 give 2. Anything else, including 12, 1, 2 and out-of-range input, falls
            // through to 3. For example, month 11 becomes 12 and returns 3.
            month++;
            if (3 <= month && month <= 5)
            {
                return 0;
            }
            if (6 <= month && month <= 8)
            {
                return 1;
            }
            if (9 <= month && month <= 11)
            {
                return 2;
            }
            return 3;
        }

        /// <summary>
        /// Each element must be a JInteger, or the cast fails.
        /// </summary>
        public int[] IntegerVectorToIntAry(Vector ary)
        {
            int[] result = new int[ary.Size()];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = ((JInteger)ary.ElementAt(i)).IntValue();
            }
            return result;
        }

        public void PlayBgm(int bgm)
        {
            // If the requested track's sound is already in state 2, it is left alone and nothing
            // is restarted.
            if (resSound_.sound[bgm].GetState() == 2)
            {
                return;
            }
            // Before the new track starts, every BGM entry that is in state 2 is stopped.
            for (int i = 0; i < BGM.Length; i++)
            {
                if (resSound_.sound[BGM[i]].GetState() == 2)
                {
                    resSound_.sound[BGM[i]].Stop();
                }
            }
            SoundPlayer.GetInstance().Play(resSound_.sound[bgm]);
        }

        public void PlaySe(int se)
        {
            SoundPlayer.GetInstance().Play(resSound_.sound[se]);
        }

        public void PlayJingle(int jingle)
        {
            // The sound is handed to Main as the jingle before it is played through the normal
            // sound-effect path.
            Main.SetJingle(resSound_.sound[jingle]);
            PlaySe(jingle);
        }

        public string GetHttpErrorText()
        {
            // This default text is used only when Http reports no error text of its own.
            string text = "通信を許可し電波状況\nを確認して下さい";
            if (Http.GetErrorText() != null)
            {
                text = Http.GetErrorText();
            }
            return text;
        }

        public int GetIsometricX(int xi, int yi)
        {
            // Moving one cell in x goes right and down, and one cell in y goes left and down. For
            // example, (1,0) maps to (STEP_X, STEP_Y) and (0,1) maps to (-STEP_X, STEP_Y).
            return xi * game.Map.STEP_X - yi * game.Map.STEP_X;
        }

        public int GetIsometricY(int xi, int yi)
        {
            return yi * game.Map.STEP_Y + xi * game.Map.STEP_Y;
        }

        public int[] GetIsometric(int xi, int yi)
        {
            // This returns the shared getIsometricView_tmp buffer, which the next call overwrites.
            getIsometricView_tmp[0] = GetIsometricX(xi, yi);
            getIsometricView_tmp[1] = GetIsometricY(xi, yi);
            return getIsometricView_tmp;
        }

        public int[] GetCellCenter(int xi, int yi, int ofsx, int ofsy)
        {
            // The cell's top-left is shifted by one step to its center. The sub-cell offsets use
            // the same 2:1 ratio as the grid: ofsx moves +2,+1 and ofsy moves -2,+1.
            getCellCenter_tmp[0] = GetIsometricX(xi, yi) + game.Map.STEP_X + (ofsx - ofsy) * 2;
            getCellCenter_tmp[1] = GetIsometricY(xi, yi) + game.Map.STEP_Y + (ofsx + ofsy) * 1;
            return getCellCenter_tmp;
        }

        public int[] GetCellCenter(int xi, int yi)
        {
            return GetCellCenter(xi, yi, 0, 0);
        }

        /// <summary>
        /// This inverts GetCellCenter. For a point GetCellCenter(xi, yi) produces, the first pass
        /// gives STEP_X*(2*xi+1+ZLOW) and STEP_Y*(2*yi+1+ZLOW). After dividing by the step, adding
        /// ZLOW again, halving and removing ZLOW, the result is (xi, yi). The ZLOW shifts keep the
        /// values being divided at or above zero for inputs they are large enough to cover. This
        /// makes integer division round down instead of toward zero for negative screen positions.
        /// </summary>
        public int[] GetCellLocation(int x, int y)
        {
            getCellLocation_tmp[0] = x + y * game.Map.STEP_X / game.Map.STEP_Y - game.Map.STEP_X + game.Map.STEP_X * ZLOW;
            getCellLocation_tmp[1] = y - x * game.Map.STEP_Y / game.Map.STEP_X + game.Map.STEP_Y + game.Map.STEP_Y * ZLOW;
            getCellLocation_tmp[0] = (getCellLocation_tmp[0] / game.Map.STEP_X + ZLOW) / 2 - ZLOW;
            getCellLocation_tmp[1] = (getCellLocation_tmp[1] / game.Map.STEP_Y + ZLOW) / 2 - ZLOW;
            return getCellLocation_tmp;
        }

        public int TransormTopViewX(int isoX, int isoY)
        {
            // The top-view transform is the inverse of TransormIsometricView, up to integer
            // rounding. For example, iso (4,2) gives top (8,0), and TransormIsometricView(8,0)
            // gives back (4,2).
            return isoX + isoY * 2;
        }

        public int TransormTopViewY(int isoX, int isoY)
        {
            return isoY - isoX / 2;
        }

        public int[] TransormTopView(int isoX, int isoY)
        {
            // This returns the shared transormTopView_tmp buffer.
            transormTopView_tmp[0] = TransormTopViewX(isoX, isoY);
            transormTopView_tmp[1] = TransormTopViewY(isoX, isoY);
            return transormTopView_tmp;
        }

        public int TransormIsometricViewX(int topX, int topY)
        {
            return topX / 2 - topY;
        }

        public int TransormIsometricViewY(int topX, int topY)
        {
            return (topY + topX / 2) / 2;
        }

        public int[] TransormIsometricView(int topX, int topY)
        {
            // This returns the shared transormIsometricView_tmp buffer.
            transormIsometricView_tmp[0] = TransormIsometricViewX(topX, topY);
            transormIsometricView_tmp[1] = TransormIsometricViewY(topX, topY);
            return transormIsometricView_tmp;
        }

        public long IntsToLong(int hi, int lo)
        {
            // Casting lo to uint before widening stops its sign bit from filling the high word.
            // For example, hi=1 and lo=-1 give 0x1FFFFFFFF instead of -1.
            return ((long)hi << 32) | (uint)lo;
        }

        public long GetHighScore()
        {
            return sysSave_.lngs[SYSSAVEL_HIGHSCORE];
        }

        public void SetHighScore(long score)
        {
            sysSave_.lngs[SYSSAVEL_HIGHSCORE] = score;
        }

        public long GetNetHighScore()
        {
            return sysSave_.lngs[SYSSAVEL_NET_HIGHSCORE];
        }

        public void SetNetHighScore(long score)
        {
            sysSave_.lngs[SYSSAVEL_NET_HIGHSCORE] = score;
        }

        public long GetMoneyHighScore()
        {
            return sysSave_.lngs[SYSSAVEL_MONEY_HIGHSCORE];
        }

        public void SetMoneyHighScore(long score)
        {
            sysSave_.lngs[SYSSAVEL_MONEY_HIGHSCORE] = score;
        }

        public long GettMoneyNetHighScore()
        {
            return sysSave_.lngs[SYSSAVEL_MONEY_NET_HIGHSCORE];
        }

        public void SettMoneyNetHighScore(long score)
        {
            sysSave_.lngs[SYSSAVEL_MONEY_NET_HIGHSCORE] = score;
        }

        /// <summary>
        /// The method takes the two other corners of the top-view rectangle spanned by the two
        /// points and maps them back to isometric space. With side set it uses (x2's top X, y1's
        /// top Y); otherwise it uses (x1's top X, y2's top Y). The result is written into the
        /// shared crossPointTmp_.
        /// </summary>
        public int[] GetCrossPoint(int x1, int y1, int x2, int y2, bool side)
        {
            int topX1 = TransormTopViewX(x1, y1);
            int topY1 = TransormTopViewY(x1, y1);
            int topX2 = TransormTopViewX(x2, y2);
            int topY2 = TransormTopViewY(x2, y2);
            if (side)
            {
                crossPointTmp_[0] = TransormIsometricViewX(topX2, topY1);
                crossPointTmp_[1] = TransormIsometricViewY(topX2, topY1);
            }
            else
            {
                crossPointTmp_[0] = TransormIsometricViewX(topX1, topY2);
                crossPointTmp_[1] = TransormIsometricViewY(topX1, topY2);
            }
            return crossPointTmp_;
        }

        public int[][] GetCrossPoint(int x1, int y1, int x2, int y2)
        {
            int topX1 = TransormTopViewX(x1, y1);
            int topY1 = TransormTopViewY(x1, y1);
            int topX2 = TransormTopViewX(x2, y2);
            int topY2 = TransormTopViewY(x2, y2);
            // Both corners are written into the shared crossPoint2Tmp_. Row 0 is the side=true
            // corner and row 1 is the side=false corner.
            crossPoint2Tmp_[0][0] = TransormIsometricViewX(topX2, topY1);
            crossPoint2Tmp_[0][1] = TransormIsometricViewY(topX2, topY1);
            crossPoint2Tmp_[1][0] = TransormIsometricViewX(topX1, topY2);
            crossPoint2Tmp_[1][1] = TransormIsometricViewY(topX1, topY2);
            return crossPoint2Tmp_;
        }

        public int DateToTime(int year, int month, int day, int time)
        {
            // The day count is turned into seconds at 86400 per day, and time is added as seconds.
            return DateToDays(year, month, day) * 24 * 60 * 60 + time;
        }

        public int DateToDays(int year, int month, int week)
        {
            // The calendar is fixed: 7 days per week, 28 per month and 336 (12 × 28) per year. For
            // example, (1, 2, 3) gives 336 + 56 + 21 = 413.
            return year * 336 + month * 28 + week * 7;
        }

        public void DrawIcon(Graphics g, int x, int y, int icon)
        {
            resCom_.DrawSeb(g, x, y, RESCOM_SEB_ICON, icon);
        }

        public long AddMoney(int add)
        {
            save_.lngs[SAVEL_MONEY] = Clamp(save_.lngs[SAVEL_MONEY] + add, long.MinValue, long.MaxValue);
            // The money high score and its holder's name are updated only while SAVEI_ENDING is 0.
            // The name is copied before the value is stored.
            if (save_.ints[SAVEI_ENDING] == 0 && save_.lngs[SAVEL_MONEY] > GetMoneyHighScore())
            {
                sysSave_.strs[SYSSAVES_MONEY_HIGHSCORE_NAME] = save_.strs[SAVES_NAME];
                SetMoneyHighScore(save_.lngs[SAVEL_MONEY]);
            }
            return save_.lngs[SAVEL_MONEY];
        }

        public long SubMoney(int sub)
        {
            // Unlike AddMoney, spending never touches the high score.
            save_.lngs[SAVEL_MONEY] = Clamp(save_.lngs[SAVEL_MONEY] - sub, long.MinValue, long.MaxValue);
            return save_.lngs[SAVEL_MONEY];
        }

        public int[] RotatePoint(int x, int y, int dir)
        {
            // The point is rotated by dir quarter turns. Direction 1 maps (x,y) to (-y,x), and 2
            // negates both. Any value other than 0, 1 or 2 is treated as 3, which maps (x,y) to
            // (y,-x).
            if (dir == 0)
            {
                rotatePoint_tmp[0] = x;
                rotatePoint_tmp[1] = y;
            }
            else if (dir == 1)
            {
                rotatePoint_tmp[0] = -y;
                rotatePoint_tmp[1] = x;
            }
            else if (dir == 2)
            {
                rotatePoint_tmp[0] = -x;
                rotatePoint_tmp[1] = -y;
            }
            else
            {
                rotatePoint_tmp[0] = y;
                rotatePoint_tmp[1] = -x;
            }
            return rotatePoint_tmp;
        }

        public void UpdatePassiveScript()
        {
        }

        public bool RemoveAllMenuForms()
        {
            FormManager instance = FormManager.GetInstance();
            int formsNum = instance.GetFormsNum();
            // The loop walks from the highest form index down. If Pop removes a form, the indices
            // of the forms not yet visited stay valid.
            for (int i = formsNum - 1; i >= 0; i--)
            {
                FormBase form = instance.GetForm(i);
                // Only forms with id FORMID_SUB are cast to SubForm. Any other form is skipped
                // before the cast.
                if (form.GetId() != FORMID_SUB)
                {
                    continue;
                }
                SubForm subForm = (SubForm)form;
                if (subForm.IsMenu())
                {
                    instance.Pop(subForm);
                }
            }
            // The result is true whether or not any form was removed.
            return true;
        }

        public int[] GetNearNeighborNode(int[][][] nodeMap, int x, int y)
        {
            return GetNearNeighborNode(nodeMap, x, y, null);
        }

        /// <summary>
        /// Each DIRECT1 offset around (x,y) is scanned. If the priority node is one of the
        /// neighbors, it is returned at once, which is a reference comparison. Otherwise the
        /// neighbor with the smallest NODE_COST below int.MaxValue wins. Ties keep the earlier
        /// DIRECT1 direction because the test is strict. The result is null when no neighbor
        /// qualifies.
        /// </summary>
        public int[] GetNearNeighborNode(int[][][] nodeMap, int x, int y, int[] priority)
        {
            int minCost = int.MaxValue;
            int[] nearest = null;
            for (int i = 0; i < DIRECT1.Length; i++)
            {
                int nx = x + DIRECT1[i][0];
                int ny = y + DIRECT1[i][1];
                // Bounds come from nodeMap, with the width read from its first row, so mapchips_
                // must be at least that large.
                if (ny < 0 || nodeMap.Length <= ny || nx < 0 || nodeMap[0].Length <= nx)
                {
                    continue;
                }
                // A neighbor is rejected only when it lacks FLAG_WALK and GetBuilding(true) gives
                // a different result than for the starting cell. This lets a path step into cells
                // of the building it starts in.
                if (!map_.mapchips_[ny][nx].Check(ChipModel.FLAG_WALK) && map_.mapchips_[ny][nx].GetBuilding(true) != map_.mapchips_[y][x].GetBuilding(true))
                {
                    continue;
                }
                int[] node = nodeMap[ny][nx];
                if (priority != null && node == priority)
                {
                    return priority;
                }
                int cost = node[NODE_COST];
                if (cost < minCost)
                {
                    minCost = cost;
                    nearest = node;
                }
            }
            return nearest;
        }

        /// <summary>
        /// Unlike GetNearNeighborNode, this has no walkability check. It keeps every in-bounds
        /// neighbor whose cost is below int.MaxValue.
        /// </summary>
        public int[][] GetNeighborNodeList(int[][][] nodeMap, int x, int y)
        {
            Vector vector = new Vector();
            for (int i = 0; i < DIRECT1.Length; i++)
            {
                int nx = x + DIRECT1[i][0];
                int ny = y + DIRECT1[i][1];
                if (ny < 0 || nodeMap.Length <= ny || nx < 0 || nodeMap[0].Length <= nx)
                {
                    continue;
                }
                int[] node = nodeMap[ny][nx];
                if (node[NODE_COST] < int.MaxValue)
                {
                    vector.AddElement(node);
                }
            }
            int[][] nodes = new int[vector.Size()][];
            for (int j = 0; j < vector.Size(); j++)
            {
                nodes[j] = (int[])vector.ElementAt(j);
            }
            // A bubble sort puts the neighbors in ascending NODE_COST order. The strict comparison
            // keeps equal costs in DIRECT1 order. For example, costs [5,3,5] become [3,5,5], and
            // the two 5s keep their order.
            for (int j = 0; j < nodes.Length - 1; j++)
            {
                for (int k = nodes.Length - 1; k > j; k--)
                {
                    if (nodes[k][NODE_COST] < nodes[k - 1][NODE_COST])
                    {
                        int[] tmp = nodes[k];
                        nodes[k] = nodes[k - 1];
                        nodes[k - 1] = tmp;
                    }
                }
            }
            return nodes;
        }

        public static int[] GetIntArray(string src)
        {
            // The string is split on commas and each token is parsed. For example, "1,2,3" gives
            // {1,2,3}.
            string[] tokens = StringUtil.Split(src, ",");
            int[] values = new int[tokens.Length];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = JInteger.ParseInt(tokens[i]);
            }
            return values;
        }

        public static int[][] GetInt2Array(string src)
        {
            // Rows are separated by "&" and values by ",". For example, "1,2&3" gives {{1,2},{3}},
            // so rows can differ in length.
            string[] tokens = StringUtil.Split(src, "&");
            int[][] values = new int[tokens.Length][];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = GetIntArray(tokens[i]);
            }
            return values;
        }

        public int GetQueueNum(int xi, int yi, int type)
        {
            return GetQueueNum(xi, yi, type, null);
        }

        /// <summary>
        /// The method counts queued humans, meaning those whose queueXi_ is not -1. A type of -1
        /// matches every type, and exclude is left out. Because &amp;&amp; binds tighter than ||, a
        /// human counts when its queue cell belongs to the same non-null building as (xi,yi) or is
        /// exactly that cell. Cells with no building therefore count only exact matches.
        /// </summary>
        public int GetQueueNum(int xi, int yi, int type, Human exclude)
        {
            Building building = map_.mapchips_[yi][xi].GetBuilding();
            int count = 0;
            for (int i = 0; i < humans_.Size(); i++)
            {
                Human human = (Human)humans_.ElementAt(i);
                if (human.queueXi_ == -1)
                {
                    continue;
                }
                if (type != -1 && type != human.type_)
                {
                    continue;
                }
                if (human == exclude)
                {
                    continue;
                }
                Building queueBuilding = map_.mapchips_[human.queueYi_][human.queueXi_].GetBuilding();
                if (building != null && building == queueBuilding || xi == human.queueXi_ && yi == human.queueYi_)
                {
                    count++;
                }
            }
            return count;
        }

        public int GetLastQueueIndex(int xi, int yi, int type)
        {
            return GetLastQueueIndex(xi, yi, type, null);
        }

        /// <summary>
        /// The filter is the same as in GetQueueNum, but the method returns the largest queueIndex_
        /// found, or -1 when nobody is queued there.
        /// </summary>
        public int GetLastQueueIndex(int xi, int yi, int type, Human exclude)
        {
            Building building = map_.mapchips_[yi][xi].GetBuilding();
            int lastIndex = -1;
            for (int i = 0; i < humans_.Size(); i++)
            {
                Human human = (Human)humans_.ElementAt(i);
                if (human.queueXi_ == -1)
                {
                    continue;
                }
                if (type != -1 && type != human.type_)
                {
                    continue;
                }
                if (human == exclude)
                {
                    continue;
                }
                Building queueBuilding = map_.mapchips_[human.queueYi_][human.queueXi_].GetBuilding();
                if (building != null && building == queueBuilding || xi == human.queueXi_ && yi == human.queueYi_)
                {
                    if (lastIndex < human.queueIndex_)
                    {
                        lastIndex = human.queueIndex_;
                    }
                }
            }
            return lastIndex;
        }

        /// <summary>
        /// This uses the same match as GetQueueNum but takes no exclude. It returns the first human
        /// in humans_ order with the given queueIndex_, or null.
        /// </summary>
        public Human GetQueueHuman(int xi, int yi, int type, int index)
        {
            Building building = map_.mapchips_[yi][xi].GetBuilding();
            for (int i = 0; i < humans_.Size(); i++)
            {
                Human human = (Human)humans_.ElementAt(i);
                if (human.queueXi_ == -1)
                {
                    continue;
                }
                if (type != -1 && type != human.type_)
                {
                    continue;
                }
                Building queueBuilding = map_.mapchips_[human.queueYi_][human.queueXi_].GetBuilding();
                if (building != null && building == queueBuilding || xi == human.queueXi_ && yi == human.queueYi_)
                {
                    if (human.queueIndex_ == index)
                    {
                        return human;
                    }
                }
            }
            return null;
        }

        public int[] GetOrderPosition(int xi, int yi, int dir, int index, Human human)
        {
            MapChip mapChip = map_.mapchips_[yi][xi];
            // For a slot past the head, the index is recomputed from the other customers queued on
            // exactly this cell. A customer counts as ahead if it faces dir with a lower index, or
            // if it holds index 0 in any direction. The lowest index and its direction are tracked
            // along the way.
            if (index > 0)
            {
                int minIndex = int.MaxValue;
                int minDirection = 0;
                int ahead = 0;
                for (int i = 0; i < humans_.Size(); i++)
                {
                    Human other = (Human)humans_.ElementAt(i);
                    if (other == human)
                    {
                        continue;
                    }
                    if (other.queueXi_ == -1 || other.type_ != Human.TYPE_CUSTOMER || other.queueXi_ != xi || other.queueYi_ != yi || other.queueIndex_ == -1)
                    {
                        continue;
                    }
                    if (other.queueIndex_ < minIndex)
                    {
                        minIndex = other.queueIndex_;
                        minDirection = other.queueDirection_;
                    }
                    if (other.queueDirection_ == dir && other.queueIndex_ < index || other.queueIndex_ == 0)
                    {
                        ahead++;
                    }
                }
                if (ahead == 0 && minIndex <= 1 && minDirection != dir)
                {
                    ahead = 1;
                }
                // Since index is above 0 here, a result of no one ahead is raised to 1. The
                // recomputed index is therefore never below 1.
                if (ahead == 0 && index != 0)
                {
                    ahead = 1;
                }
                index = ahead;
            }
            ChipModel model = mapChip.GetModel();
            int queueType = 0;
            if (model != null)
            {
                // A model with several placements takes in that many minus one customers before
                // the outside queue starts. For example, 3 placements and index 4 give queue slot
                // 2. The floor of 0 keeps those first customers at slot 0.
                index = ClampMin(index - (model.placements_.Length - 1), 0);
                queueType = model.queueType_;
            }
            int[][] offsets = QUEUE_OFFSET[queueType];
            // The queue runs from the center of the neighbor cell in direction dir. That means
            // DIRECT1[dir] must point to a cell inside mapchips_.
            int[] center = map_.mapchips_[yi + DIRECT1[dir][1]][xi + DIRECT1[dir][0]].GetCenter();
            // Indexes past the end of the table reuse the last offset, so long queues stack on the
            // final slot.
            int[] offset = offsets[ClampMax(index, offsets.Length - 1)];
            // At the lobby entrance the line is extended without limit instead. It starts from the
            // first offset and steps by the gap between the last two entries, multiplied by the
            // index. The table therefore needs at least two entries, and the result is placed in
            // the shared getOrderPosition_tmp2.
            if (mapChip.GetModelId() == CHIP_LOBBY_ENTRANCE)
            {
                offset = getOrderPosition_tmp2;
                int stepX = offsets[offsets.Length - 1][0] - offsets[offsets.Length - 2][0];
                int stepY = offsets[offsets.Length - 1][1] - offsets[offsets.Length - 2][1];
                offset[0] = offsets[0][0] + stepX * index;
                offset[1] = offsets[0][1] + stepY * index;
            }
            int ox;
            int oy;
            // The offset is rotated by dir quarter turns, with the same mapping as RotatePoint.
            if (dir == 0)
            {
                ox = offset[0];
                oy = offset[1];
            }
            else if (dir == 1)
            {
                ox = -offset[1];
                oy = offset[0];
            }
            else if (dir == 2)
            {
                ox = -offset[0];
                oy = -offset[1];
            }
            else
            {
                ox = offset[1];
                oy = -offset[0];
            }
            // The grid offset is projected onto the screen at a 2:1 ratio, matching GetCellCenter.
            // ox moves right and down, and oy moves left and down, each by QUEUE_DISTANCE.
            int px = center[0] + ox * QUEUE_DISTANCE * 2 - oy * QUEUE_DISTANCE * 2;
            int py = center[1] + ox * QUEUE_DISTANCE + oy * QUEUE_DISTANCE;
            getOrderPosition_tmp[0] = px;
            getOrderPosition_tmp[1] = py;
            // The third slot is always 0. The shared getOrderPosition_tmp is overwritten by the
            // next call.
            getOrderPosition_tmp[2] = 0;
            return getOrderPosition_tmp;
        }

        public byte[] BooleanToByteArray(bool[] bools)
        {
            ByteArrayOutputStream byteArrayOutputStream = new ByteArrayOutputStream();
            // The format is an int count followed by one byte per flag: 1 for true and 0 for
            // false.
            StreamUtil.WriteInt(byteArrayOutputStream, bools.Length);
            for (int i = 0; i < bools.Length; i++)
            {
                StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)(bools[i] ? 1 : 0));
            }
            byte[] result = byteArrayOutputStream.ToByteArray();
            byteArrayOutputStream.Close();
            return result;
        }

        public bool[] ByteArrayToBoolean(byte[] src)
        {
            return ByteArrayToBoolean(src, -1);
        }

        /// <summary>
        /// With size -1 the stored count sets the length. Otherwise the result has exactly size
        /// entries and reads only the first min(count, size) values. For example, 5 stored flags
        /// read with size 8 leave the last 3 false. Only a byte equal to 1 reads as true.
        /// </summary>
        public bool[] ByteArrayToBoolean(byte[] src, int size)
        {
            ByteArrayInputStream byteArrayInputStream = new ByteArrayInputStream(src);
            int count = StreamUtil.ReadInt(byteArrayInputStream);
            if (size == -1)
            {
                size = count;
            }
            bool[] result = new bool[size];
            for (int i = 0; i < count && i < result.Length; i++)
            {
                result[i] = StreamUtil.ReadByte(byteArrayInputStream) == 1;
            }
            byteArrayInputStream.Close();
            return result;
        }

        public byte[] IntToByteArray(int[] ints)
        {
            ByteArrayOutputStream byteArrayOutputStream = new ByteArrayOutputStream();
            // The format is an int count followed by the values as ints. ByteArrayToInt reads it
            // back.
            StreamUtil.WriteInt(byteArrayOutputStream, ints.Length);
            for (int i = 0; i < ints.Length; i++)
            {
                StreamUtil.WriteInt(byteArrayOutputStream, ints[i]);
            }
            byte[] result = byteArrayOutputStream.ToByteArray();
            byteArrayOutputStream.Close();
            return result;
        }

        public int[] ByteArrayToInt(byte[] src)
        {
            return ByteArrayToInt(src, -1);
        }

        /// <summary>
        /// Sizing works as in ByteArrayToBoolean. Extra slots stay 0, and stored values beyond size
        /// are not read.
        /// </summary>
        public int[] ByteArrayToInt(byte[] src, int size)
        {
            ByteArrayInputStream byteArrayInputStream = new ByteArrayInputStream(src);
            int count = StreamUtil.ReadInt(byteArrayInputStream);
            if (size == -1)
            {
                size = count;
            }
            int[] result = new int[size];
            for (int i = 0; i < count && i < result.Length; i++)
            {
                result[i] = StreamUtil.ReadInt(byteArrayInputStream);
            }
            byteArrayInputStream.Close();
            return result;
        }

        public bool UpdateFindItems(int timing)
        {
            return UpdateFindItems(timing, true, false);
        }

        public bool UpdateFindItems(int timing, bool popup)
        {
            return UpdateFindItems(timing, popup, false);
        }

        /// <summary>
        /// The method checks every undiscovered item that has a find timing. A timing of -1 matches
        /// any find timing. Each item whose terms script passes is marked found. With onece set, it
        /// stops after the first such item. The result tells whether any item was found.
        /// </summary>
        public bool UpdateFindItems(int timing, bool popup, bool onece)
        {
            bool result = false;
            for (int i = 0; i < itemData_.Length; i++)
            {
                if (itemData_[i] == null)
                {
                    continue;
                }
                ItemData itemData = itemData_[i];
                if (itemData.findTiming_ == -1)
                {
                    continue;
                }
                if (itemData.state_ != ItemData.STATE_UNFINDED)
                {
                    continue;
                }
                if (timing != -1 && timing != itemData.findTiming_)
                {
                    continue;
                }
                if (CheckTermScript(itemData_[i].termsScript_))
                {
                    SetFindItem(i, popup);
                    result = true;
                    if (onece)
                    {
                        break;
                    }
                }
            }
            return result;
        }

        public void SetFindItem(int item, bool popup)
        {
            ItemData itemData = itemData_[item];
            if (itemData.state_ == ItemData.STATE_FINDED)
            {
                return;
            }
            // The state is set to found before the item's script runs, so a repeat call for the
            // same item returns early at the check above.
            itemData.ChangeState(ItemData.STATE_FINDED);
            ExecuteScript(itemData.execsScript_, true, null, null, 0);
            // A popup is posted only when it is requested, the item has a positive saleNum_, the
            // item is in the sale category and the FLAG_MERCHANT bit of SAVEI_FLAG is set.
            // FLAG_ARRIVAL picks which of the two messages is used.
            if (popup && itemData.saleNum_ > 0 && itemData.CheckCategory(CategoryData.FLAG_SALE) && BitUtil.Check(save_.ints[SAVEI_FLAG], FLAG_MERCHANT))
            {
                if (itemData.Check(ItemData.FLAG_ARRIVAL))
                {
                    AddPopupMessage(POPUP_MERCHANT, MyFormBase.LT("『<co=000080><0></co>』を入荷", itemData.name_));
                }
                else
                {
                    AddPopupMessage(POPUP_MERCHANT, MyFormBase.LT("『<co=000080><0></co>』が新発売", itemData.name_));
                }
            }
        }

        public int UpdateFindInvest(bool popup, bool once, int type)
        {
            int count = 0;
            Vector vector = new Vector();
            for (int i = 0; i < investData_.Length; i++)
            {
                InvestData investData = investData_[i];
                if (investData.state_ != InvestData.STATE_UNFINDED || investData.updateInterval_ == InvestData.UPDATE_NONE)
                {
                    continue;
                }
                if (type != -1 && type != investData.updateInterval_)
                {
                    continue;
                }
                if (!CheckTermScript(investData_[i].termsScript_))
                {
                    continue;
                }
                vector.AddElement(investData_[i]);
            }
            // The candidates are bubble-sorted into ascending cost. The >= comparison lets equal
            // costs swap, so ties do not keep their array order. With once set, only the cheapest
            // candidate is found.
            for (int j = 0; j < vector.Size() - 1; j++)
            {
                for (int k = vector.Size() - 1; k > j; k--)
                {
                    if (((InvestData)vector.ElementAt(k - 1)).cost_ >= ((InvestData)vector.ElementAt(k)).cost_)
                    {
                        object tmp = vector.ElementAt(k);
                        vector.SetElementAt(vector.ElementAt(k - 1), k);
                        vector.SetElementAt(tmp, k - 1);
                    }
                }
            }
            for (int j = 0; j < vector.Size(); j++)
            {
                InvestData investData = (InvestData)vector.ElementAt(j);
                // The investment is found by its id_, which SetFindInvest uses as an index into
                // investData_. id_ must therefore match the investment's position in that array.
                SetFindInvest(investData.id_, popup);
                count++;
                if (once)
                {
                    break;
                }
            }
            return count;
        }

        public void SetFindInvest(int invest, bool popup)
        {
            // The talking character is set on every call, even for an investment that was already
            // found. inviteChara_ is used when set; otherwise client_ is used.
            save_.ints[SAVEI_RIDE_TALK_CHARA] = ((investData_[invest].inviteChara_ != -1) ? investData_[invest].inviteChara_ : investData_[invest].client_);
            if (investData_[invest].state_ == InvestData.STATE_UNFINDED)
            {
                // The find script and the popup run only on the first discovery. The popup also
                // needs the FLAG_INVEST bit. The state is set to found in every case.
                ExecuteScript(investData_[invest].findScript_, true, null, null, 0);
                if (popup && BitUtil.Check(save_.ints[SAVEI_FLAG], FLAG_INVEST))
                {
                    AddPopupMessage(POPUP_ASSIST, MyFormBase.LT("投資『<co=008000><0></co>』が追加", investData_[invest].name_));
                }
            }
            investData_[invest].ChangeState(InvestData.STATE_FINDED);
        }

        public void SetFindEfficacy(int efficacy, bool popup)
        {
            // There is no already-found check here, so the popup form is pushed each time popup is
            // requested.
            efficacyData_[efficacy].ChangeState(EfficacyData.STATE_FINDED);
            if (popup)
            {
                SubForm subForm = new SubForm(SubForm.TYPE_NEW_EFFICACY);
                subForm.efficacy_ = efficacyData_[efficacy];
                Push(subForm);
            }
        }

        public int FrameToMilliSecond(int frame)
        {
            // The count assumes 20 frames per second. For example, 3 frames give 150 ms.
            return 1000 * frame / 20;
        }

        public MapChip[] MapChipVectorToArray(Vector vector)
        {
            MapChip[] result = new MapChip[vector.Size()];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = (MapChip)vector.ElementAt(i);
            }
            return result;
        }

        public Building[] BuildingVectorToArray(FastVector vector)
        {
            Building[] result = new Building[vector.Size()];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = (Building)vector.ElementAt(i);
            }
            return result;
        }

        public Building[] BuildingVectorToArray(Vector vector)
        {
            Building[] result = new Building[vector.Size()];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = (Building)vector.ElementAt(i);
            }
            return result;
        }

        /// <summary>
        /// The method keeps the chips whose cost is below int.MaxValue and returns them in a new
        /// array sorted by ascending cost. The sort is stable for ties. mapchips and costs must be
        /// the same length. For example, costs [7, Max, 2] give [chip2, chip0].
        /// </summary>
        public MapChip[] AdjustMapChip(MapChip[] mapchips, int[] costs)
        {
            int count = 0;
            for (int i = 0; i < costs.Length; i++)
            {
                if (costs[i] < int.MaxValue)
                {
                    count++;
                }
            }
            // The sort keys go into the reusable adjustMapChip_cost buffer, which only grows.
            if (adjustMapChip_cost.Length < count)
            {
                adjustMapChip_cost = new int[count];
            }
            MapChip[] chips = new MapChip[count];
            int[] sortCosts = adjustMapChip_cost;
            int index = 0;
            for (int i = 0; i < mapchips.Length; i++)
            {
                if (costs[i] == int.MaxValue)
                {
                    continue;
                }
                chips[index] = mapchips[i];
                sortCosts[index] = costs[i];
                index++;
            }
            for (int i = 0; i < chips.Length - 1; i++)
            {
                for (int j = chips.Length - 1; j > i; j--)
                {
                    if (sortCosts[j] < sortCosts[j - 1])
                    {
                        MapChip mapChip = chips[j];
                        chips[j] = chips[j - 1];
                        chips[j - 1] = mapChip;
                        int cost = sortCosts[j];
                        sortCosts[j] = sortCosts[j - 1];
                        sortCosts[j - 1] = cost;
                    }
                }
            }
            return chips;
        }

        public MapChip[] AdjustLinkedMapChip(MapChip[] mapchips, int[][][] nodeMap, bool includeConstruction)
        {
            if (mapchips == null || mapchips.Length == 0)
            {
                return mapchips;
            }
            // A chip's cost is the NODE_COST of its best neighbor node. It stays int.MaxValue, and
            // the chip is dropped, for null chips, for chips under construction unless
            // includeConstruction is set, and for chips with no reachable neighbor.
            int[] costs = new int[mapchips.Length];
            for (int i = 0; i < mapchips.Length; i++)
            {
                costs[i] = int.MaxValue;
                if (mapchips[i] == null || (mapchips[i].IsConstructing() && !includeConstruction))
                {
                    continue;
                }
                MapChip mapChip = mapchips[i];
                int[] nearNeighborNode = GetNearNeighborNode(nodeMap, mapChip.xi_, mapChip.yi_);
                if (nearNeighborNode != null)
                {
                    costs[i] = nearNeighborNode[NODE_COST];
                }
            }
            return AdjustMapChip(mapchips, costs);
        }

        public MapChip[] AdjustLinkedBuildings(Building[] buildings, int[][][] nodeMap, bool includeConstruction)
        {
            if (buildings == null || buildings.Length == 0)
            {
                // Null or empty input gives a new empty array, unlike AdjustLinkedMapChip, which
                // returns its input.
                return new MapChip[0];
            }
            int cellCount = 0;
            for (int i = 0; i < buildings.Length; i++)
            {
                if (buildings[i] == null)
                {
                    continue;
                }
                ChipModel model = buildings[i].GetModel();
                // Every non-null building adds its full footprint of sizeWidth_ × sizeHeight_
                // cells to the slot count. Skipped buildings are included.
                cellCount += model.sizeWidth_ * model.sizeHeight_;
            }
            // The cost and chip buffers are shared and only grow. The whole buffer is reset each
            // time, so slots left over from a larger earlier call are empty with cost
            // int.MaxValue.
            if (adjustLinkedBuildings_tcost.Length < cellCount)
            {
                adjustLinkedBuildings_tcost = new int[cellCount];
                adjustLinkedBuildings_mapchips = new MapChip[cellCount];
            }
            int[] costs = adjustLinkedBuildings_tcost;
            MapChip[] chips = adjustLinkedBuildings_mapchips;
            for (int i = 0; i < costs.Length; i++)
            {
                costs[i] = int.MaxValue;
                chips[i] = null;
            }
            int index = 0;
            for (int i = 0; i < buildings.Length; i++)
            {
                if (buildings[i] == null)
                {
                    continue;
                }
                Building building = buildings[i];
                ChipModel model = building.GetModel();
                bool skip = building.IsConstructing() && !includeConstruction;
                for (int j = 0; j < model.sizeHeight_; j++)
                {
                    for (int k = 0; k < model.sizeWidth_; k++)
                    {
                        // The footprint reaches up and left from the building's xi_/yi_. A 2×2
                        // building at (5,5) covers x 4..5 and y 4..5.
                        MapChip mapChip = map_.mapchips_[building.yi_ - j][building.xi_ - k];
                        costs[index] = int.MaxValue;
                        // A building under construction still takes up its slots, but the chip
                        // stays null and the cost stays int.MaxValue, so AdjustMapChip drops it.
                        if (!skip)
                        {
                            chips[index] = mapChip;
                            int[] nearNeighborNode = GetNearNeighborNode(nodeMap, mapChip.xi_, mapChip.yi_);
                            if (nearNeighborNode != null)
                            {
                                costs[index] = nearNeighborNode[NODE_COST];
                            }
                        }
                        index++;
                    }
                }
            }
            // When the same cell shows up more than once, for example from a building listed
            // twice, only the first copy keeps its cost. Later copies are set to int.MaxValue, so
            // the result holds each chip once.
            for (int i = 0; i < cellCount; i++)
            {
                if (costs[i] == int.MaxValue)
                {
                    continue;
                }
                for (int l = i + 1; l < chips.Length; l++)
                {
                    if (chips[i] == chips[l])
                    {
                        costs[l] = int.MaxValue;
                    }
                }
            }
            return AdjustMapChip(chips, costs);
        }

        public MapChip[] AdjustPreferenceChips(MapChip[] mapchips, Human human, bool includeConstruction)
        {
            // The human's screen position is converted to a cell, and the route map is built from
            // that cell. The shared GetCellLocation buffer is read at once, before anything can
            // overwrite it.
            int[] cellLocation = GetCellLocation((int)human.x_, (int)human.y_);
            int[][][] routeMap = map_.GetRouteMap(cellLocation[0], cellLocation[1]);
            return AdjustPreferenceChips(mapchips, routeMap, human.type_, includeConstruction);
        }
    }
}
