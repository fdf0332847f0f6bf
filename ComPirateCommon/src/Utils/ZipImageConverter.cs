/*
 * Packs any file's bytes into the pixels of a bitmap and back, and turns a file into a text of
 * decimal digits and back. FileEncode reads the input bytes and lays them out four per pixel as
 * alpha, red, green and blue in row-major order, with two trailing size bytes. It saves that
 * bitmap to a temporary image file, then writes the bytes of that image file as three-digit
 * decimals, optionally shortened by ZipDecimal. FileDecode runs the same steps backwards, so its
 * input must come from FileEncode with the same decimalFlag. Overloads without paths take them
 * from FileReader prompts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using Com.Pirate.Common.IO;

namespace Com.Pirate.Common.Utils
{
    // !! if you want to decoding, please encoding first
    public static class ZipImageConverter
    {
        public static string EncodingTempJpgFile
        {
            get
            {
                // A new name is built from the current time on every read, so callers read it once
                // into a local to save and delete the same file. The name is relative, so the file
                // lands in the working directory.
                return "EncodingTemp" + DateTime.Now.ToString("yyyyMMddmmss") + ".jpg";
            }
        }

        public static string DecodingTempJpgFile
        {
            get
            {
                return "DecodingTemp" + DateTime.Now.ToString("yyyyMMddmmss") + ".jpg";
            }
        }
        #region file
        #region file encode
        public static void FileEncode(string targetFilePath,string byteStringFile,bool decimalFlag)
        {
            using (Bitmap bitmap = ZipToImage(targetFilePath))
            {
                string tempjpgFile = EncodingTempJpgFile;
                try
                {
                    // The bitmap is saved first because the digit text encodes the bytes of the
                    // saved image file, not the raw input. The finally block removes the temporary
                    // image even when conversion fails.
                    bitmap.Save(tempjpgFile);
                    FileToByteStringFile(tempjpgFile,byteStringFile,decimalFlag);
                }
                finally
                {
                    File.Delete(tempjpgFile);
                }
            }
        }

        public static void FileEncode(bool decimalFlag)
        {
            // The input and output paths come from FileReader with these prompts before the real
            // work runs.
            string targetFilePath = FileReader.OpenFile("please select the target input file");
            string byteStringFile = FileReader.SaveFile("please select the encoded byte string output file");
            FileEncode(targetFilePath, byteStringFile,decimalFlag);
        }

        public static void FileEncode()
        {
            FileEncode(false);
        }
        #endregion

        #region file decode

        public static void FileDecode(string byteStringFile,string targetFilePath,bool decimalFlag)
        {
            // Reverses FileEncode: the digit text goes back to the temporary image file, then its
            // pixels back to the original bytes. The temporary image is deleted once ImageToZip
            // returns.
            string tempJpgFile = DecodingTempJpgFile;
            ByteStringFileToFile(byteStringFile, tempJpgFile,decimalFlag);
            ImageToZip(tempJpgFile, targetFilePath);
            File.Delete(tempJpgFile);
        }

        public static void FileDecode()
        {
            FileDecode(false);
        }

        public static void FileDecode(bool decimalFlag)
        {
            string byteStringFile = FileReader.OpenFile("please select the encoded byte string file");
            string targetFilePath = FileReader.SaveFile("please select the output file");
            FileDecode(byteStringFile,targetFilePath,decimalFlag);
        }
        #endregion
        #endregion

        #region image

        #region zip to image
        public static Bitmap ZipToImage(string targetZipFilePath)
        {
            byte[] byteArray = FileToByteArray(targetZipFilePath);
            return ByteArrayToImageFile(byteArray);
        }

        public static void ZipToImage(string targetZipFilePath, string imageFileOutputPath)
        {
            using (Bitmap imageFile = ZipToImage(targetZipFilePath))
            {
                imageFile.Save(imageFileOutputPath);
            }
        }

        public static void ZipToImage()
        {
            string targetZipFilePath = FileReader.OpenFile("please select the input zip file");
            string imageFileOutputPath = FileReader.SaveFile("please select the output image file");
            ZipToImage(targetZipFilePath, imageFileOutputPath);
        }
        #endregion

        #region image to zip
        public static void ImageToZip(Bitmap bitmap, string zipFileOutputPath)
        {
            byte[] byteArray = ImageToByteArray(bitmap);
            ByteArrayToFile(byteArray, zipFileOutputPath);
        }

        public static void ImageToZip(string targetImageFilePath, string zipFileOutputPath)
        {
            // The bitmap is disposed once its bytes are extracted, which releases its hold on the
            // image file.
            using (Bitmap bmp = new Bitmap(targetImageFilePath))
            {
                ImageToZip(bmp, zipFileOutputPath);
            }
        }

        public static void ImageToZip()
        {
            string targetImageFilePath = FileReader.OpenFile("please select the input image file");
            string zipFileOutputPath = FileReader.SaveFile("please select the output zip file");
            ImageToZip(targetImageFilePath, zipFileOutputPath);
        }

        #endregion

        #endregion

        #region zip->byte array->byte string file->bytearray->file

        public static byte[] FileToByteArray(this string targetFilePath)
        {
            FileStream reader = new FileStream(targetFilePath, FileMode.Open, FileAccess.Read);
            byte[] fileBuffer = new byte[reader.Length];
            reader.Read(fileBuffer, 0, fileBuffer.Length);
            reader.Close();
            return fileBuffer;
        }

        public static void FileToByteStringFile(string targetFilePath, string byteStringFilePath)
        {
            FileToByteStringFile(targetFilePath, byteStringFilePath, false);
        }

        public static void FileToByteStringFile(string targetFilePath, string byteStringFilePath,bool decimalFlag)
        {
            using (FileStream reader = new FileStream(targetFilePath, FileMode.Open, FileAccess.Read))
            {
                byte[] fileBuffer = new byte[reader.Length];
                reader.Read(fileBuffer, 0, fileBuffer.Length);
                reader.Close();
                // Each byte becomes exactly three digits, so the text is three times the file
                // length; with decimalFlag those digits are then shortened by ZipDecimal.
                var byteString = ConvertBytesToString(fileBuffer);
                if (decimalFlag)
                {
                    byteString = ZipDecimal(byteString);
                }
                FileWriter.NewWriteToFile(byteString, byteStringFilePath);
            }
        }

        // will read data and create file
        public static void FileToByteStringFile()
        {
            string targetFilePath = FileReader.OpenFile("please select the input target file");
            string byteStringFilePath = FileReader.SaveFile("please select the output byteStringFile target file");
            FileToByteStringFile(targetFilePath,byteStringFilePath);
        }

        public static void ByteStringFileToFile(string targetByteStringFilePath, string outputFilePath)
        {
            ByteStringFileToFile(targetByteStringFilePath, outputFilePath,false);
        }

        public static void ByteStringFileToFile(string targetByteStringFilePath, string outputFilePath,bool decimalZipFlag)
        {
            string byteString;
            using (StreamReader sr = new StreamReader(targetByteStringFilePath))
            {
                // The whole text is read, then expanded when decimalZipFlag is set, so the flag
                // must match the one used when the text was written.
                byteString = sr.ReadToEnd();
            }
            if (decimalZipFlag)
            {
                byteString = UnzipDecimal(byteString);
            }
            // Every three digits become one byte; a trailing group shorter than three is dropped.
            byte[] bytes = ConvertStringToByte(byteString);
            ByteArrayToFile(bytes, outputFilePath);
        }

        public static void ByteStringFileToFile()
        {
            string targetByteStringFilePath = FileReader.OpenFile("please select the byteStringFile target file");
            string outputFilePath = FileReader.SaveFile("please select the output input target file");
            ByteStringFileToFile(targetByteStringFilePath, outputFilePath);
        }

        public static void ByteArrayToFile(this byte[] targetByteArray, string filePathOutputPath)
        {
            // FileMode.Create truncates an existing output file, so a shorter result leaves no old
            // bytes behind.
            FileStream writer = System.IO.File.Open(filePathOutputPath, FileMode.Create);
            BinaryWriter binaryWriter = new BinaryWriter(writer, Encoding.Default);
            for (int i = 0; i < targetByteArray.Length; i++)
            {
                // Write(byte) emits the single byte, so the encoding given to the writer does not
                // alter the data.
                binaryWriter.Write(targetByteArray[i]);
            }
            writer.Flush();
            binaryWriter.Close();
            writer.Close();
        }
        #endregion


        #region image<->bytearray

        public static byte[] ImageToByteArray(this Bitmap bitmap)
        {
            #region change into byteArray
            int width = bitmap.Width;
            int height = bitmap.Height;
            // Pixels are read into the same layout ByteArrayToImageFile wrote: pixel (x, y)
            // occupies four bytes at 4 * (y * width + x), as alpha, red, green, blue.
            byte[] datas = new byte[width * height * 4];
            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    Color color = bitmap.GetPixel(x, y);
                    datas[4 * (y * width + x)] = color.A;
                    datas[4 * (y * width + x) + 1] = color.R;
                    datas[4 * (y * width + x) + 2] = color.G;
                    datas[4 * (y * width + x) + 3] = color.B;
                }
            }

            // The last byte holds the count of unused padding pixels, and the one before it the
            // count of spare bytes in the used pixels. For example, 10 data bytes in a 2 x 2 image
            // store 0 and 6, so 16 - 0 * 4 - 6 = 10 bytes are returned.
            int unusedPixelNum = datas[datas.Length - 1];
            int spareByteNum = datas[datas.Length - 2];
            int validItemLength = datas.Length - unusedPixelNum * 4 - spareByteNum;
            byte[] resultArray = new byte[validItemLength];
            for (int i = 0; i < validItemLength; i++)
            {
                resultArray[i] = datas[i];
            }
            return resultArray;
            #endregion
        
        }

        public static Bitmap ByteArrayToImageFile(this byte[] targetByteArray)
        {
            // Room is made for the data plus two size bytes, plus one more pixel: 10 bytes give 12
            // / 4 + 1 = 4 pixels. The used pixels therefore always hold 3 to 6 bytes beyond the
            // data, and that number is the spare count stored below.
            int byteArrayLength = targetByteArray.Length + 2;
            int neededPixelNum = byteArrayLength / 4 + 1;
            // Width and height are a near-square factor pair whose product is at least the pixel
            // count; 4 pixels give 2 x 2.
            var optimalwh = OptimalWidthAndHeightOfImage(neededPixelNum);
            int width =optimalwh[0];
            int height = optimalwh[1];

            // A new array is zero-filled, so bytes past the data stay zero.
            byte[] newArray = new byte[width * height * 4];
            int y = 0;
            for (; y < targetByteArray.Length; y++)
            {
                newArray[y] = targetByteArray[y];
            }
            for (; y < width * height; y++)
            {
                newArray[y] = 0;
            }
            //! first: reserved byte, for the empty info
            // oneBit max 255, 255*4 = 1020 Byte
            newArray[newArray.Length - 2] = (byte)((neededPixelNum) * 4 - targetByteArray.Length);
            newArray[newArray.Length - 1] = (byte)( width * height - neededPixelNum);

            Bitmap image = new Bitmap(width, height);
            for (int x = 0; x < width; x++)
            {
                for (int j = 0; j < height; j++)
                {
                    int pos = 4 * (j * width + x);
                    // FromArgb takes the four bytes in the order alpha, red, green, blue, matching
                    // how ImageToByteArray reads them back.
                    Color color = Color.FromArgb(newArray[pos], newArray[pos + 1], newArray[pos + 2], newArray[pos + 3]);
                    image.SetPixel(x, j, color);
                }
            }
            return image;
        }

        #endregion

        #region Convert bytesarray and string
        private static string ConvertBytesToString(byte[] target)
        {
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < target.Length; i++)
            {
                // The "000" format pads each byte to three digits, e.g. 7 becomes 007 and 255
                // stays 255.
                result.Append(target[i].ToString("000"));
            }
            return result.ToString();
        }
        private static byte[] ConvertStringToByte(string target)
        {
            int offset = 0;
            byte[] result = new byte[target.Length / 3];
            for (int i = 0; i < result.Length; i++)
            {
                offset = i * 3;
                result[i] = Convert.ToByte(target.Substring(offset, 3));
            }
            return result;
        }
        #endregion

        private static int[] OptimalWidthAndHeightOfImage(int target)
        {
            // Starts at the ceiling of the square root and widens the pair (root - offset, root +
            // offset) until its product is no more than target, stepping back one pair when the
            // product fell short. Target 7 gives root 3 and products 9, 8, 5, so the result is 2 x
            // 4.
            int root = (int)Math.Ceiling(Math.Sqrt(target));
            int dif = root * root - target;
            int offset = 0;
            while (dif > 0)
            {
                offset++;
                dif = (root - offset) * (root + offset) - target;
            }
            if (dif < 0)
            {
                offset--;
            }
            return new int[] { root - offset, root + offset };
        }

        #region character zip/unzip
        /// <summary>
        /// Run-length encodes a digit string. Each run is written as its character, followed by a
        /// marker character when it repeats, e.g. 0005 becomes 0, B, 5, since a run of 3 maps to
        /// code 3 + 63.
        /// </summary>
        public static string ZipByteString(string target)
        {
            if (target.Length < 1)
            {
                return target;
            }
            Dictionary<int, char> referenceDic = new Dictionary<int, char>();
            // Markers run from 'A' (count 2) to '|' (count 61); a longer run is cut into runs of
            // 61 and a rest.
            for (int i = 2; i < 62; i++)
            {
                char tempC = Convert.ToChar(i + 63);
                referenceDic.Add(i, tempC);
            }

            List<char> charList = new List<char>();
            char[] chars = target.Trim().ToCharArray();
            // runChar and count track the current run. A run is written only when a different
            // character arrives, so the last run is flushed after the loop.
            char runChar, nextChar; int count = 1;
            runChar = chars[0];
            for (int i = 1; i < chars.Length; i++)
            {
                nextChar = chars[i];
                if (runChar != nextChar)
                {
                    // A run longer than 61 is first written as whole runs of 61, leaving 1 to 61:
                    // a run of 130 writes two runs of 61 and then a run of 8.
                    count = AddFullRuns(charList, runChar, count, referenceDic[61]);
                    // A single character is written alone, since a marker means two or more.
                    if (count == 1)
                    {
                        charList.Add(runChar);
                    }
                    else
                    {
                        charList.Add(runChar);
                        charList.Add(referenceDic[count]);
                    }
                    count = 1;
                    runChar = nextChar;
                }
                else
                {
                    count++;
                }
            }
            count = AddFullRuns(charList, runChar, count, referenceDic[61]);
            if (count == 1)
            {
                charList.Add(runChar);
            }
            else
            {
                charList.Add(runChar);
                charList.Add(referenceDic[count]);
            }
            return CharListToString(charList);
        }

        /// <summary>
        /// Writes whole runs of 61 while more than 61 are left, and returns the rest.
        /// </summary>
        private static int AddFullRuns(List<char> charList, char target, int count, char marker)
        {
            while (count > 61)
            {
                charList.Add(target);
                charList.Add(marker);
                count -= 61;
            }
            return count;
        }

        /// <summary>
        /// Reverses ZipByteString for digit text: a digit is copied and remembered, and a marker
        /// adds count - 1 more copies of the last digit, so 0B5 gives 0005. Any other character
        /// finds no marker entry and throws.
        /// </summary>
        public static string UnzipByteString(string target)
        {
            if (target.Length < 1)
            {
                return target;
            }
            Dictionary<char, int> referenceDic = new Dictionary<char, int>();
            for (int i = 2; i < 62; i++)
            {
                char tempC = Convert.ToChar(i + 63);
                referenceDic.Add(tempC, i);
            }
            List<char> numberList = new List<char>();
            for (int i = 48; i < 48 + 10; i++)
            {
                numberList.Add(Convert.ToChar(i));
            }

            List<char> resultList = new List<char>();
            char[] chars = target.Trim().ToCharArray();
            char lastDigit;
            int count = 1; lastDigit = chars[0];
            char current = '*';
            for (int i = 0; i < chars.Length; i++)
            {
                current = chars[i];
                if (numberList.Contains(current))
                {
                    lastDigit = current;
                    resultList.Add(lastDigit);
                }
                else
                {
                    count = referenceDic[current];
                    for (int j = 0; j < count - 1; j++)
                    {
                        resultList.Add(lastDigit);
                    }
                }
            }
            return CharListToString(resultList);
        }

        /// <summary>
        /// Shortens a digit string by replacing each four-digit group that starts with 0 to 3 with
        /// two base-64 characters; a digit 4 to 9 at a group start is copied alone. For example,
        /// 0721 becomes the characters for 11 and 17, since 721 = 11 * 64 + 17.
        /// </summary>
        public static string ZipDecimal(string target)
        {
            StringBuilder builder = new StringBuilder();
            char[] chars = target.Trim().ToCharArray();
            char c;
            string str = "";
            int j = 0;
            int length = chars.Length;
            // The loop runs only while four characters remain from j, so no group reads past the
            // end; the tail loop copies the zero to three characters left unconsumed, unchanged.
            for (; j < length - 3; j++)
            {
                c = chars[j];
                // A group starting with 0 to 3 is at most 3999, within the 4095 that two base-64
                // digits can hold.
                if (c > '3')
                {
                    builder.Append(c);
                    continue;
                }
                else
                {
                    str = chars[j].ToString();
                    // j is advanced inside the loop to consume the group's other three digits, and
                    // the loop's own increment then moves past the group.
                    j ++;
                    str += chars[j];
                    j ++;
                    str += chars[j];
                    j ++;
                    str += chars[j];
                    builder.Append(DecimalConverter.DecimalToSixtyFour(Convert.ToInt16(str)));
                }
            }
            for (int i = j; i < length; i++)
            {
                builder.Append(chars[i]);
            }
            return builder.ToString();
        }

        public static string UnzipDecimal(string target)
        {
            StringBuilder builder = new StringBuilder();
            char[] chars = target.Trim().ToCharArray();
            char c;
            string str = "";
            int length = chars.Length;
            for (int j = 0; j < length; j++)
            {
                c = chars[j];
                // Every base-64 character sorts above '9', so any character that is not a digit
                // begins a two-character pair.
                if (c <= '9')
                {
                    builder.Append(c);
                    continue;
                }
                else
                {
                    str = chars[j].ToString();
                    j++;
                    str += chars[j];
                    // The "0000" format restores leading zeros, so 721 comes back as 0721, the
                    // four digits ZipDecimal took.
                    builder.Append(DecimalConverter.SixtyFourToDecimal(str).ToString("0000"));
                }
            }
            return builder.ToString();
        }

        private static string CharListToString(List<char> target)
        {
            char[] resultChars = new char[target.Count];
            for (int i = 0; i < target.Count; i++)
            {
                resultChars[i] = target[i];
            }
            return new string(resultChars);
        }

        #endregion


    }
}
