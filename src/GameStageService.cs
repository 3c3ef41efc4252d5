/*
 * Holds private update, draw, input and stage-setting hooks for the complete, failed,
 * acknowledged, playing and debug stages. Every body is empty, so the component adds no stage
 * behavior of its own.
 */
using Microsoft.Xna.Framework;

namespace GARTAREN.Roguelike
{
    /// <summary>
    /// Controls transitions between game stages.
    /// </summary>
    public sealed class GameStageService : Component
    {
        private void UpdateModel_IsComplete()
        {
        }

        private void UpdateModel_IsFailed()
        {
        }

        private void DrawView_IsComplete()
        {
        }

        private void DrawView_IsFailed()
        {
        }

        private void DrawView_IsAcknowledged()
        {
        }

        private void UpdateModel_DebugTwo()
        {
        }

        private void SetGameStage_DebugOne()
        {
        }

        private void HandleInput_One()
        {
        }

        private void DrawView_IsPlaying_A1()
        {
        }
    }
}
