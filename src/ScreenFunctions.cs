/*
 * Turns a screen item's CustomFunction string into an action: opening the authoring tools,
 * starting one of four scenarios, switching the conversation language, or toggling text to speech.
 * PerformCustomFunction is the single entry point, and the private helpers do the work. Each
 * scenario helper starts input and a new scenario game, then calls the custom script's StartGame
 * hook if a script exists. A language change stores and saves the setting first, then resets the
 * whole system.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace XNA_Engine_5_0_0
{
    //This class is the location for all screen item kick off
    //Add you function to the selection switch below
    class ScreenFunctions
    {
        /// <summary>
        /// Does nothing when CustomFunction is null or empty, and any name not listed in the switch
        /// also passes through with no effect.
        /// </summary>
        public static void PerformCustomFunction(ScreenItem item, Game1 game)
        {
            //Quick Error Handling
            if (item.CustomFunction == null || item.CustomFunction == "") { return; }


            // Matching is exact and case-sensitive, so "langen" will not reach the LangEN case.
            switch (item.CustomFunction)
            {
                //Your function
                case "YourFunctionHere":
                    YourFunction();
                    break;
                
                //The Editor
                case "OpenEditor":
                    game.OpenAuthoringTools();
                    break;


                //The Full Examples
                case "Scenario1":
                    Scenario_1(game);
                    break;
                case "Scenario2":
                    Scenario_2(game);
                    break;
                case "Scenario3":
                    Scenario_3(game);
                    break;
                case "Scenario4":
                    Scenario_4(game);
                    break;

                //Conversational Language Options
                case "LangEN":
                    ChangeGameLanguage(game, "English");
                    break;
                case "LangIT":
                    ChangeGameLanguage(game, "Italian");
                    break;
                case "LangSW":
                    ChangeGameLanguage(game, "Swedish");
                    break;
                case "LangDF":
                    ChangeGameLanguage(game, "Default");
                    break;
                case "LangNL":
                    ChangeGameLanguage(game, "Dutch");
                    break;
                case "LangLT":
                    ChangeGameLanguage(game, "Lithuanian");
                    break;
                case "LangEL":
                    ChangeGameLanguage(game, "Greek");
                    break;

                    
                case "openURL":
                    break;


                //Text to speech
                case "TTTog":
                    ShellTools.ToggleTextToSpeech(game);
                    break;
            }
        }


        //Custom Functions
        private static void ChangeGameLanguage(Game1 Game, string Lang)
        {
            // The new language is written to settings and saved before the reset, and
            // ScenarioLanguage is copied from settings before ResetTheSystem runs, so the reset
            // already has the new value.
            Game.settings.Language = Lang;
            ShellTools.SaveAppSettings(Game);
            Game.ScenarioLanguage = Game.settings.Language;

            // Any exception from the reset is only written to debug output and is not rethrown, so
            // the saved language stays changed even if the reset fails.
            try
            {
                Game.ResetTheSystem();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("Screen Manager Reset Error");
                System.Diagnostics.Debug.WriteLine(ex.Message.ToString());
            }
        }

        private static void YourFunction()
        {
        }

        private static void Scenario_1(Game1 game)
        {
            System.Diagnostics.Debug.WriteLine("Scenario 1");
            // ScenarioSub picks the sub scenario; Scenario_3 and Scenario_4 never set it, so they
            // keep whatever value it last held.
            game.ScenarioSub = 1;
            // Input is started first and the new game is created next, so the custom script's
            // StartGame runs last, after the new game has been set up.
            game.InputManager.StartGame();
            game.ScenarioManager.NewGame();
            // When no custom script is loaded, the StartGame hook is simply skipped.
            if (game.CustomScript != null)
            {
                game.CustomScript.StartGame();
            }
        }

        private static void Scenario_2(Game1 game)
        {
            System.Diagnostics.Debug.WriteLine("Scenario 2");
            game.ScenarioSub = 2;
            game.InputManager.StartGame();
            game.ScenarioManager.NewGame();
            if (game.CustomScript != null)
            {
                game.CustomScript.StartGame();
            }
        }

        private static void Scenario_3(Game1 game)
        {
            System.Diagnostics.Debug.WriteLine("Scenario 3");
            game.InputManager.StartGame();
            game.ScenarioManager.NewGame();
            if (game.CustomScript != null)
            {
                game.CustomScript.StartGame();
            }
        }
        
        private static void Scenario_4(Game1 game)
        {
            System.Diagnostics.Debug.WriteLine("Scenario 4");
            game.InputManager.StartGame();
            game.ScenarioManager.NewGame();
            if (game.CustomScript != null)
            {
                game.CustomScript.StartGame();
            }
        }
    }

}
