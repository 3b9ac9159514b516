/**
 * Access to the VLT3D Settings.
 *
 * Most of the settings are static and accessible
 * throughout the program even if not initialized.
 */

using System;
using UnityEngine;
using System.IO;


public class Settings{ 
	
	/// <summary>
	/// Although marked Serializable, it is written and read field by field with BinaryWriter and
	/// BinaryReader, not through a serializer.
	/// </summary>
	[Serializable]
	private class FileSettings{
		int gameSpeed, gameType, currentCredits;
		
		public FileSettings(int gameSpeed, int gameType, int currentCredits){
			this.gameSpeed = gameSpeed;
			this.gameType = gameType;
			this.currentCredits = currentCredits;
		}

		public int getGameSpeed(){
			return gameSpeed;
		}

		public int getGameType(){
			return gameType;
		}

		public int getCurrentCredits(){
			return currentCredits;
		}
	}
	
	/// <summary>
	/// The file lives under Application.persistentDataPath and holds exactly three Int32 values, 12
	/// bytes.
	/// </summary>
	private static string FILENAME = "vlt3d.cfg";
	
	public static int gameType;
		
	/// <summary>
	/// Index 0–4 into the speed names, with 2 as the default. It is also the fallback when a loaded
	/// value is out of range.
	/// </summary>
	public static int gameSpeed = 2;
	
	/// <summary>
	/// Starting credits, restored whenever the saved credit count is zero or negative.
	/// </summary>
	public static int currentCredits = 100;

	
	public static void loadFromFile()
	{
		// When no file exists, the static defaults stay unchanged.
		if(File.Exists(Application.persistentDataPath + "/" + FILENAME))
		{
			FileStream file = File.Open(Application.persistentDataPath + "/" + FILENAME, FileMode.Open);
			BinaryReader reader = new BinaryReader(file);
			// Reads speed, type and credits in the same order that saveToFile writes them. A file
			// shorter than 12 bytes makes ReadInt32 throw EndOfStreamException.
			int savedSpeed = reader.ReadInt32();
			int savedType = reader.ReadInt32();
			int savedCredits = reader.ReadInt32();
			Settings.FileSettings fileSettings = new Settings.FileSettings(savedSpeed, savedType, savedCredits);
			
			gameSpeed = fileSettings.getGameSpeed();
			if(gameSpeed < 0 || gameSpeed >= 5){
				gameSpeed = 2;
			}
			// The game type is taken as stored, without a range check.
			gameType = fileSettings.getGameType();
			currentCredits = fileSettings.getCurrentCredits();
			if(currentCredits <= 0){
				currentCredits = 100;
			}
			
			file.Close();
		}
	}
	
	public static void saveToFile()
	{
		// File.Create replaces any existing file, so each save rewrites all three values.
		FileStream file = File.Create(Application.persistentDataPath + "/" + FILENAME);
		BinaryWriter writer = new BinaryWriter(file);

		FileSettings fileSettings = new FileSettings(gameSpeed, gameType, currentCredits);
		writer.Write(fileSettings.getGameSpeed());
		writer.Write(fileSettings.getGameType());
		writer.Write(fileSettings.getCurrentCredits());
		writer.Flush();
		file.Close();
	}
}
