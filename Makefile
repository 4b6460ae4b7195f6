all: AutomaticTester.exe stubs/modemlines.so

AutomaticTester.exe: src/AutomaticTester.cs
	mcs -out:$@ $<

stubs/modemlines.so: stubs/modemlines.c
	gcc -shared -fPIC -o $@ $<

check: all
	bash tests/run
