/*
 * Builds pattern-completion levels. Two rows follow the same letter pattern, each drawn from its
 * own image group, with some positions left as "?" gaps that draggable images below must fill.
 * GetLevel picks the pattern by level index and calls the static BuildLevelPieces, which the other
 * sequence games reuse with their own patterns. The image groups are static and are reordered on
 * every build, so the images shown can differ from one call to the next.
 */
using Common;
using Common.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using TouchGame.Game.Pieces;

namespace TouchGame.Game.Games
{
    internal class CompleteTheSequence1Game : Game
    {
        /// <summary>
        /// One pattern per level. Upper-case letters are shown images and lower-case letters are
        /// gaps to fill; A or a is the group's first image after shuffling, and B or b its second.
        /// </summary>
        private List<string> _patterns = new List<string>
        {
            "ABABABAb",
            "ABABABab",
            "ABABAbAB",
            "ABABaBAB",
            "ABAbABAB",
            "ABaBABAB",
            "aBABABAB",
            "abABABAB",
            "aBABABAb",
            "AbABABaB",
            "ABaBAbAB",
            "ABAbaBAB",
            "AbABaBAB",
            "ABAbABaB",
        };

        public CompleteTheSequence1Game() : base()
        {
            // The level count follows the pattern list, so each added pattern adds a level.
            LevelIds = GenerateLevelIds(_patterns.Count);  // Number of levels.
        }

        public override Guid Id => new Guid("4DC9B052-9896-406E-8214-DE0B75644000");

        public override string Name => AppResources.Game_CompleteTheSequence1;

        public override List<Guid> LevelIds { get; set; }

        public override string GameImageSource => "TouchGame.Game.Games.CompleteTheSequenceAssets.CompleteTheSequence1Game.png";

        public override string? GetLevelImageSource(Guid levelId)
        {
            return null;
        }

        public override Level? GetLevel(Guid levelId)
        {
            if (!LevelIds.Contains(levelId))
                return null;

            var levelIndex = LevelIds.IndexOf(levelId);

            var level = new Level(levelId, levelIndex);

            level.Pieces.AddRange(BuildLevelPieces(_patterns[levelIndex]));

            return level;
        }

        public static IEnumerable<Piece> BuildLevelPieces(string pattern)
        {
            var result = new List<Piece>();

            // Reorders the two groups, so which group lands in which row varies.
            ImageGroups.Shuffle();
            var patternPieces1 = BuildPatternPieces(pattern, ImageGroups[0]);
            var patternPieces2 = BuildPatternPieces(pattern, ImageGroups[1]);

            Game.ArrangePiecesStretch(patternPieces1, patternPieces1.Count, 0.1, true, 0.2);
            // The second row is offset by 1.3 times the height of row one's first piece, so the
            // pattern must not be empty. The column count is the pattern length.
            Game.ArrangePiecesStretch(patternPieces2, patternPieces2.Count, 0.1, true, 0.2 + (patternPieces1[0].Size.Height * 1.3));

            var dragPieces = new List<Piece>();
            // All eight images of both groups are offered, though the shown patterns use only the
            // first two of each group; the other four are distractors. Each image source doubles
            // as its Id, which is the value the gaps list in ValidSnapPieces.
            foreach (var imageSource in ImageGroups[0].Concat(ImageGroups[1]))
                dragPieces.Add(new ImagePiece
                {
                    Behaviour = Behaviour.Draggable,
                    ImageSource = imageSource,
                    Id = imageSource,
                });
            dragPieces.Shuffle();
            Game.ArrangePiecesStretch(dragPieces, dragPieces.Count, 0.3, true, 0.8);
            
            result.AddRange(patternPieces1);
            result.AddRange(patternPieces2);
            result.AddRange(dragPieces);
            // A second copy of every drag piece, so one image can fill two gaps in a row, as
            // "AABBAAbb" in the second sequence game needs.
            result.AddRange(dragPieces.Select(x => x.Clone()));


            return result;
        }

        /// <summary>
        /// Shuffles the group before mapping letters, so A and B pick two of its four images.
        /// Because the list is the shared static one, the caller's later use of ImageGroups sees
        /// this new order.
        /// </summary>
        private static List<Piece> BuildPatternPieces(string pattern, List<string> imageGroup)
        {
            var result = new List<Piece>();

            imageGroup.Shuffle();

            foreach (var c in pattern)
            {
                // c - 'a' turns a gap letter into a group index, so 'b' is 1. Letters past 'd' or
                // 'D' would index beyond the four images.
                if (char.IsLower(c))
                {
                    result.Add(new TextPiece
                    {
                        Behaviour = Behaviour.SnapTarget,
                        Text = "?",
                        ValidSnapPieces = new List<string> { imageGroup[c - 'a'] },
                    });
                }
                else
                {
                    result.Add(new ImagePiece
                    {
                        Behaviour = Behaviour.Fixed,
                        ImageSource = imageGroup[c - 'A'],
                    });
                }
            }

            return result;
        }

        /// <summary>
        /// Two groups of four images, shared across all builds and mutated by the shuffles above.
        /// </summary>
        public static List<List<string>> ImageGroups = new List<List<string>>
        {
            new List<string> { "TouchGame.Game.Games.CompleteTheSequenceAssets.group1a.png", "TouchGame.Game.Games.CompleteTheSequenceAssets.group1b.png", "TouchGame.Game.Games.CompleteTheSequenceAssets.group1c.png", "TouchGame.Game.Games.CompleteTheSequenceAssets.group1d.png" },
            new List<string> { "TouchGame.Game.Games.CompleteTheSequenceAssets.group2a.png", "TouchGame.Game.Games.CompleteTheSequenceAssets.group2b.png", "TouchGame.Game.Games.CompleteTheSequenceAssets.group2c.png", "TouchGame.Game.Games.CompleteTheSequenceAssets.group2d.png" },
        };
    }
}
