using System;
using System.Drawing;
using System.Runtime.InteropServices;
using BriraLin.Common;
using Microsoft.Office.Interop.Word;

namespace BriraLin.Dialogs.Word
{
    internal partial class ParagraphModel
    {
        private const int ListLevelsCount = 9;

        /// <summary>
        /// Lists the bullets the dialog offers: "None" first (no template, it removes the list),
        /// then the bullets used in the document. The selection's bullet and level become the
        /// current ones, and the levels of its list fill BulletLevels.
        /// </summary>
        private void ReadBullets(Selection sel)
        {
            foreach (BulletInfo info in bullets)
                ReleaseTemplate(info.template);
            bullets.Clear();
            bulletLevels.Clear();

            BulletInfo none = new BulletInfo();
            none.text = "None";
            bullets.Add(none);

            ScanBulletsInDocument();

            int index = 0;
            int levelIndex = -1;
            ListFormat listFormat = null;
            ListTemplate template = null;
            try
            {
                listFormat = sel.Range.ListFormat;
                if (listFormat != null && listFormat.ListType == WdListType.wdListBullet)
                {
                    template = listFormat.ListTemplate;
                    levelIndex = LevelIndexOf(listFormat);
                    if (template != null)
                    {
                        ListLevel level = template.ListLevels[levelIndex + 1];
                        string text = level.NumberFormat;
                        string fontName = FontNameOf(level);
                        int found = bullets.FindIndex(e => String.CompareOrdinal(e.text, text) == 0 && (e.font == null || fontName == null || e.font.Name == fontName));
                        if (found > 0)
                            index = found;

                        for (int i = 1; i <= ListLevelsCount; i++)
                        {
                            ListLevel l = template.ListLevels[i];
                            BulletInfo info = new BulletInfo();
                            info.text = l.NumberFormat;
                            info.font = MakeFont(l, "Symbol");
                            bulletLevels.Add(info);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Suppressed exception", ex);
            }
            finally
            {
                if (template != null) BriraLin.Common.ComObjects.Release(template);
                if (listFormat != null) BriraLin.Common.ComObjects.Release(listFormat);
            }

            initialBulletIndex = currentBulletIndex = index;
            initialBulletLevelIndex = currentBulletLevelIndex = levelIndex;
            bulletChanged = false;
            bulletLevelChanged = false;
        }

        /// <summary>
        /// Lists the numberings the dialog offers: "None" first, then the numberings used in the
        /// document. The selection's numbering and level become the current ones, and the levels
        /// of its list fill NumberingLevels.
        /// </summary>
        private void ReadNumbering(Selection sel)
        {
            foreach (NumberingInfo info in numberings)
                ReleaseTemplate(info.template);
            numberings.Clear();
            numberingLevels.Clear();

            NumberingInfo none = new NumberingInfo();
            none.text = "None";
            numberings.Add(none);

            ScanNumberingsInDocument();

            int index = 0;
            int levelIndex = -1;
            ListFormat listFormat = null;
            ListTemplate template = null;
            try
            {
                listFormat = sel.Range.ListFormat;
                if (listFormat != null && IsNumbering(listFormat.ListType))
                {
                    template = listFormat.ListTemplate;
                    levelIndex = LevelIndexOf(listFormat);
                    if (template != null)
                    {
                        ListLevel level = template.ListLevels[levelIndex + 1];
                        string text = GetNumberFormatText(level, false);
                        if (String.IsNullOrEmpty(text))
                            text = listFormat.ListString;
                        int found = numberings.FindIndex(e => String.CompareOrdinal(e.text, text) == 0);
                        if (found > 0)
                            index = found;

                        for (int i = 1; i <= ListLevelsCount; i++)
                        {
                            ListLevel l = template.ListLevels[i];
                            NumberingInfo info = new NumberingInfo();
                            info.text = GetNumberFormatText(l, true);
                            info.font = MakeFont(l, null);
                            numberingLevels.Add(info);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Suppressed exception", ex);
            }
            finally
            {
                if (template != null) BriraLin.Common.ComObjects.Release(template);
                if (listFormat != null) BriraLin.Common.ComObjects.Release(listFormat);
            }

            initialNumberingIndex = currentNumberingIndex = index;
            initialNumberingLevelIndex = currentNumberingLevelIndex = levelIndex;
            numberingChanged = false;
            numberingLevelChanged = false;
        }

        /// <summary>
        /// Reads the start value of each level of the selection's numbered list; without one every
        /// level starts at 1.
        /// </summary>
        private void ReadNumberingValues(Selection sel)
        {
            numberingValues.Clear();
            ListFormat listFormat = null;
            ListTemplate template = null;
            try
            {
                listFormat = sel.Range.ListFormat;
                if (listFormat != null && IsNumbering(listFormat.ListType))
                    template = listFormat.ListTemplate;
                for (int i = 1; i <= ListLevelsCount; i++)
                    numberingValues.Add(template != null ? template.ListLevels[i].StartAt : 1);
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Suppressed exception", ex);
                while (numberingValues.Count < ListLevelsCount)
                    numberingValues.Add(1);
            }
            finally
            {
                if (template != null) BriraLin.Common.ComObjects.Release(template);
                if (listFormat != null) BriraLin.Common.ComObjects.Release(listFormat);
            }
            numberingAdvancedValue = false;
            numberingValuesChanged = false;
        }

        private static bool IsNumbering(WdListType listType)
        {
            return listType == WdListType.wdListSimpleNumbering ||
                listType == WdListType.wdListOutlineNumbering ||
                listType == WdListType.wdListMixedNumbering;
        }

        /// <summary>
        /// The 0-based level of the list at the selection; an undefined level counts as the first.
        /// </summary>
        private static int LevelIndexOf(ListFormat listFormat)
        {
            int level = listFormat.ListLevelNumber;
            if (level < 1 || level > ListLevelsCount)
                level = 1;
            return level - 1;
        }

        private static string FontNameOf(ListLevel level)
        {
            Microsoft.Office.Interop.Word.Font font = level.Font;
            return font != null && !String.IsNullOrEmpty(font.Name) ? font.Name : null;
        }

        /// <summary>
        /// The font a level draws its bullet or number in, as the document scans make it: the
        /// level's font at 12 points when its size is undefined, or fallbackName when it has none.
        /// </summary>
        private static System.Drawing.Font MakeFont(ListLevel level, string fallbackName)
        {
            Microsoft.Office.Interop.Word.Font font = level.Font;
            if (font != null && !String.IsNullOrEmpty(font.Name))
                return new System.Drawing.Font(font.Name, font.Size == (int)WdConstants.wdUndefined ? 12 : font.Size, FontStyle.Regular);
            return fallbackName != null ? new System.Drawing.Font(fallbackName, 12, FontStyle.Regular) : null;
        }

        private static void ReleaseTemplate(ListTemplate template)
        {
            if (template == null)
                return;
            try { BriraLin.Common.ComObjects.Release(template); }
            catch (Exception ex) { AppLogger.Warn("Suppressed exception", ex); }
        }
    }
}
