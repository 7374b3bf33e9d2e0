// The start: plays the game from a touch script, e.g. none:2 tap none:3 right:2 left:1 none:6
Player.Run(args, System.Console.Out);
